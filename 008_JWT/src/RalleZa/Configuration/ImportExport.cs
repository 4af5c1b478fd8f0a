using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RalleZa.Configuration
{
    /// <summary>
    /// Chooses which of a list's entries to import from a file or export to one: every entry is
    /// listed ticked; SelectedTags gives the ticked entries' objects.
    /// </summary>
    public sealed class ImportExport : EditDialog
    {
        /// <summary>One entry: the object and the name it is listed under.</summary>
        public sealed class Item
        {
            public Item(object tag, string name)
            {
                Tag = tag;
                Name = name;
            }

            public object Tag { get; }

            public string Name { get; }

            public override string ToString()
            {
                return Name;
            }
        }

        private readonly CheckedListBox list = new CheckedListBox { Width = 420, Height = 220, CheckOnClick = true };

        /// <param name="title">What the entries are.</param>
        /// <param name="import">True to import the entries, false to export them.</param>
        public ImportExport(string title, bool import, List<Item> items) : base((import ? "Import " : "Export ") + title)
        {
            foreach (Item item in items)
            {
                list.Items.Add(item, true);
            }
            Add(import ? "Entries to import" : "Entries to export", list);
            AddButtons();
        }

        public List<object> SelectedTags
        {
            get { return list.CheckedItems.Cast<Item>().Select(item => item.Tag).ToList(); }
        }

        protected override string Check()
        {
            return list.CheckedItems.Count == 0 ? "Please choose at least one entry." : null;
        }
    }
}
