namespace RalleZa.Client
{
    /// <summary>
    /// One entry of a pick list, set once. PickListItems.Add checks the id; the name and description
    /// are free text and may be null.
    /// </summary>
    public sealed class PickListItem
    {
        private int id;
        private string name;
        private string description;

        public int Id
        {
            get { return this.id; }
        }

        public string Name { get { return this.name; } }

        public string Description { get { return this.description; } }

        public PickListItem(int id, string name) : this(id, name, null) { }

        public PickListItem(int id, string name, string description)
        {
            this.id = id;
            this.name = name;
            this.description = description;
        }
    }
}
