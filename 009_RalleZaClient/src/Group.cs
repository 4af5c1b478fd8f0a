/*
 * Titled section whose Items collection is created once in the constructor, with this group as its
 * owner, and can afterwards only be filled or cleared, never replaced.
 */
namespace RalleZa.Client
{
    public sealed class Group
    {
        private string title;
        private Items items;

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public Items Items
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// Creating a group with no arguments titles it "Untitled".
        /// </summary>
        public Group() : this("Untitled")
        {
            
        }

        public Group(string title)
        {
            this.title = title;
            this.items = new Items(this);
        }

        public override string ToString()
        {
            // Returns Title as stored, which is null if null was passed in or set.
            return this.Title;
        }
    }
}
