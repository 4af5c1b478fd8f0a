/*
 * Input item whose value is a Date. The two shorter constructors leave the value at the Date
 * type's default, and the protected field lets subclasses set it without going through the
 * property.
 */
namespace RalleZa.Client
{
    public class DateInputItem : InputItem
    {
        protected Date value;

        public Date Value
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

        public DateInputItem(string inputId, string title)
            : base(inputId, title)
        {
        }

        public DateInputItem(string inputId, string title, string subtitle)
            : base(inputId, title, subtitle)
        {
        }

        public DateInputItem(string inputId, string title, string subtitle, Date defaultValue)
            : base(inputId, title, subtitle)
        {
            this.value = defaultValue;
        }
    }
}
