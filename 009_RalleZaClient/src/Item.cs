/*
 * Base for every entry in an Items collection, holding a title, an optional subtitle and a free
 * Tag slot for caller data.
 */
namespace RalleZa.Client
{
    public abstract class Item
    {
        private string title;
        private string subtitle;
        private object tag;

        public string Title { get { return this.title; } set { this.title = value; } }

        public string Subtitle { get { return this.subtitle; } set { this.subtitle = value; } }

        public object Tag { get { return this.tag; } set { this.tag = value; } }

        /// <summary>
        /// The one-argument form chains to the two-argument one with a null subtitle.
        /// </summary>
        public Item(string title) : this( title, null ) { }

        public Item(string title, string subtitle)
        {
            this.title = title;
            this.subtitle = subtitle;
        }

        /// <summary>
        /// Returns the title, which may be null.
        /// </summary>
        public override string ToString() { return this.title; }
    }
}
