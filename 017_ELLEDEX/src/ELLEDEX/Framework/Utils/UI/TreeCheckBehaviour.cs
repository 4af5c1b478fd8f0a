/*
 * Keeps a TreeView's check boxes consistent. Checking or unchecking a node applies the same state
 * to all its descendants, and each ancestor is checked only while all of its children are. Setting
 * Checked in code raises AfterCheck again, so the testing flag makes those nested events return at
 * once. RefreshCheckState recomputes every parent from its children without changing leaves.
 */
using System.Windows.Forms;

namespace ELLEDEX.Framework.Utils.UI
{
    public class TreeCheckBehaviour
    {
        bool testing = false;
        TreeView view;

        public TreeCheckBehaviour(TreeView control)
        {
            view = control;
            view.AfterCheck += new TreeViewEventHandler
              (Control_AfterCheck);
        }

        void Control_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.RefreshTreeNodeState(e.Node);
        }

        public void RefreshCheckState()
        {
            this.testing = true;
            this.ResetState();
            this.testing = false;
        }

        private void ResetState()
        {
            foreach (TreeNode child in view.Nodes)
            {
                this.ResetState(child);
            }
        }

        /// <summary>
        /// Leaves keep their state, and each parent is set after its children, bottom-up. One
        /// checked and one unchecked child make the parent unchecked.
        /// </summary>
        private void ResetState(TreeNode node)
        {
            if (node.Nodes.Count == 0) return;
            bool checkState = true;
            foreach (TreeNode child in node.Nodes)
            {
                this.ResetState(child);
                if (!child.Checked)
                    checkState = false;
            }
            node.Checked = checkState;
        }

        private void RefreshTreeNodeState(TreeNode current)
        {
            if (this.testing) return;

            // Descendants are updated before ancestors, so each parent's check sees its children's
            // new states.
            this.testing = true;
            this.RefreshChildState(current);
            this.RefreshParentState(current);
            this.testing = false;
        }

        //
        //Refresh the state of all children of this node 
        //to the state of the node
        //
        private void RefreshChildState(TreeNode current)
        {
            foreach (TreeNode child in current.Nodes)
            {
                child.Checked = current.Checked;
                this.RefreshChildState(child);
            }
        }

        //
        //Refresh the state of all parents of this node
        //to whether all of their children are checked
        //
        private void RefreshParentState(TreeNode current)
        {
            TreeNode p = current.Parent;
            if (p != null)
            {
                bool state = true;
                foreach (TreeNode n in p.Nodes)
                {
                    if (!n.Checked)
                    {
                        state = false;
                        break;
                    }
                }
                // The same test then repeats one level up until the root is reached.
                p.Checked = state;
                this.RefreshParentState(p);
            }
        }

    }
}
