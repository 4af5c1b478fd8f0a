/*
 * Items shown as plain text, each with a style from SimpleItemStyle; INFORMATION applies unless
 * another style is given.
 */
namespace RalleZa.Client
{
    /// <summary>
    /// The members start at 1, so default(SimpleItemStyle), which is 0, is not a named member; the
    /// field initializer below avoids it.
    /// </summary>
    public enum SimpleItemStyle
    {
        INFORMATION = 1,
        WARNING = 2,
        ERROR = 3
    }

    public class SimpleItem : Item
    {
        /// <summary>
        /// Internal, so code in this assembly can set the style without the property.
        /// </summary>
        internal SimpleItemStyle style = SimpleItemStyle.INFORMATION;

        public SimpleItemStyle Style { get { return this.style; } set { this.style = value; } }

        public SimpleItem(string title) : base(title) { }

        public SimpleItem(string title, string subtitle) : base(title, subtitle) { }

        public SimpleItem(string title, string subtitle, SimpleItemStyle style) : base(title, subtitle)
        {
            this.style = style;
        }
    }
}
