using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Service.Configuration;
using RalleZa.Types;

/// <summary>
/// The list of monitoring rules on the rules page: a rule holds while all its counter conditions
/// hold. Rules are added, edited and deleted here; the form reads them back with GetRules.
/// </summary>
public sealed class RulesControl : UserControl
{
    public delegate void ValueChanged(object sender, EventArgs e);

    public delegate void Selection(object sender, EventArgs e);

    /// <summary>Raised after a rule was added, edited or deleted.</summary>
    public event ValueChanged OnValueChanged;

    /// <summary>Raised when the selected rules change.</summary>
    public event Selection OnSelection;

    private readonly ListView list = new ListView();

    public RulesControl()
    {
        list.Dock = DockStyle.Fill;
        list.View = View.Details;
        list.FullRowSelect = true;
        list.HideSelection = false;
        list.CheckBoxes = true;
        list.Columns.Add("Rule", 260);
        list.Columns.Add("Minutes", 80);
        list.Columns.Add("Conditions", 320);
        list.SelectedIndexChanged += (sender, e) => OnSelection?.Invoke(this, e);
        list.ItemChecked += (sender, e) => ((Rule)e.Item.Tag).Active = e.Item.Checked;
        list.DoubleClick += (sender, e) => EditSelectedRule();
        Controls.Add(list);
    }

    public void SetRules(List<Rule> rules)
    {
        list.Items.Clear();
        foreach (Rule rule in rules ?? new List<Rule>())
        {
            list.Items.Add(ToItem(rule));
        }
    }

    public List<Rule> GetRules()
    {
        return list.Items.Cast<ListViewItem>().Select(item => (Rule)item.Tag).ToList();
    }

    /// <summary>Asks for a new rule.</summary>
    public void AddRule()
    {
        Rule rule = new Rule { Active = true, Minutes = 5, NotificationPriority = NotificationPriority.NORMAL };
        if (RuleForm.Edit(rule, "Add rule"))
        {
            AddRule(rule);
        }
    }

    /// <summary>Adds a rule, unless one of the same name is already listed.</summary>
    public bool AddRule(Rule rule)
    {
        if (GetRules().Any(r => string.Equals(r.Name, rule.Name, StringComparison.OrdinalIgnoreCase)))
        {
            return false;
        }
        list.Items.Add(ToItem(rule));
        OnValueChanged?.Invoke(this, EventArgs.Empty);
        return true;
    }

    public void EditSelectedRule()
    {
        if (list.SelectedItems.Count != 1)
        {
            return;
        }
        ListViewItem item = list.SelectedItems[0];
        if (RuleForm.Edit((Rule)item.Tag, "Edit rule"))
        {
            list.Items[item.Index] = ToItem((Rule)item.Tag);
            OnValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public void DeleteSelectedRules()
    {
        foreach (ListViewItem item in list.SelectedItems)
        {
            list.Items.Remove(item);
        }
        OnValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private static ListViewItem ToItem(Rule rule)
    {
        ListViewItem item = new ListViewItem(new[] { rule.Name, rule.Minutes.ToString(), string.Join("; ", (rule.Conditions ?? new List<CounterCondition>()).Select(c => c.ToString())) });
        item.Checked = rule.Active;
        item.Tag = rule;
        return item;
    }

    /// <summary>The rule's name, minutes, notification and conditions.</summary>
    private sealed class RuleForm : Form
    {
        private readonly TextBox name = new TextBox { Width = 300 };
        private readonly NumericUpDown minutes = new NumericUpDown { Minimum = 1, Maximum = 1440 };
        private readonly CheckBox notify = new CheckBox { Text = "Send notification", AutoSize = true };
        private readonly PriorityComboBox priority = new PriorityComboBox();
        private readonly ListBox conditions = new ListBox { Width = 400, Height = 120 };

        public static bool Edit(Rule rule, string title)
        {
            using (RuleForm form = new RuleForm(rule, title))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                rule.Name = form.name.Text.Trim();
                rule.Minutes = (int)form.minutes.Value;
                rule.SendNotification = form.notify.Checked;
                rule.NotificationPriority = form.priority.GetPriority() ?? NotificationPriority.NORMAL;
                rule.Conditions = form.conditions.Items.Cast<CounterCondition>().ToList();
                return true;
            }
        }

        private RuleForm(Rule rule, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            name.Text = rule.Name;
            minutes.Value = Math.Max(minutes.Minimum, Math.Min(minutes.Maximum, rule.Minutes));
            notify.Checked = rule.SendNotification;
            priority.SetPriority(rule.NotificationPriority);
            foreach (CounterCondition condition in rule.Conditions ?? new List<CounterCondition>())
            {
                conditions.Items.Add(condition);
            }
            Button add = new Button { Text = "Add condition", AutoSize = true };
            add.Click += (sender, e) =>
            {
                using EditPerformanceCounterCondition dialog = new EditPerformanceCounterCondition();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    conditions.Items.Add(dialog.CounterCondition);
                }
            };
            Button remove = new Button { Text = "Remove condition", AutoSize = true };
            remove.Click += (sender, e) =>
            {
                if (conditions.SelectedItem != null)
                {
                    conditions.Items.Remove(conditions.SelectedItem);
                }
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK && (string.IsNullOrWhiteSpace(name.Text) || conditions.Items.Count == 0))
                {
                    MessageBox.Show(this, "A rule needs a name and at least one condition.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            };
            FlowLayoutPanel layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.AddRange(new Control[] { new Label { Text = "Name", AutoSize = true }, name, new Label { Text = "Minutes", AutoSize = true }, minutes, notify, priority,
                new Label { Text = "Conditions", AutoSize = true }, conditions, add, remove, ok, cancel });
            Controls.Add(layout);
        }
    }
}
