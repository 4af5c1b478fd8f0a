/*
 * An Item that carries a page id; the constructor accepts 0 and rejects only negative ids, while
 * Items.Add goes further and refuses 0 and duplicates.
 */
namespace RalleZa.Client
{
    public sealed class PageItem : Item
    {
        private int pageId;

        public int PageId
        {
            get { return this.pageId; }
        }

        public PageItem(int pageId, string title) : this(pageId, title, null) { }

        public PageItem(int pageId, string title, string subtitle) : base(title, subtitle)
        {
            if (pageId < 0) throw new System.Exception("Page Id must be greater than 0");

            this.pageId = pageId;
        }
    }
}
