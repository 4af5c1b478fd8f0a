/*
 * Input item that offers a PickListItems set of options and holds the chosen PickListItem as its
 * value. The constructors store the options and the default as given: neither may be null-checked,
 * and the default is not checked against the options.
 */
namespace RalleZa.Client
{
    public class PickListInputItem : InputItem
    {
        protected PickListItems items;
        protected PickListItem value;

        /// <summary>
        /// There is no setter, so the options object is fixed after construction, but its contents
        /// can still be changed through PickListItems.Add, Remove and Clear.
        /// </summary>
        public PickListItems Items
        {
            get
            {
                return this.items;
            }
        }

        public PickListItem Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public PickListInputItem(string inputId, string title, PickListItems items) : base(inputId, title)
        {
            this.items = items;
        }

        public PickListInputItem(string inputId, string title, string subtitle, PickListItems items) : base(inputId, title, subtitle)
        {
            this.items = items;
        }

        /// <summary>
        /// Chains to the four-argument constructor to store the options first, then sets the
        /// default.
        /// </summary>
        public PickListInputItem(string inputId, string title, string subtitle, PickListItems items, PickListItem defaultValue) : this(inputId, title, subtitle, items)
        {
            this.value = defaultValue;
        }
    }
}
