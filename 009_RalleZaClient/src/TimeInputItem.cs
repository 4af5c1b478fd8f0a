/*
 * Input item whose value is a Time. The value stays null unless the four-argument constructor
 * supplies one, and unlike the other input items the field is private, so subclasses must use the
 * property.
 */
namespace RalleZa.Client
{
    public class TimeInputItem : InputItem
    {
        private Time value;

        public Time Value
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

        public TimeInputItem(string inputId, string title)
            : base(inputId, title)
        {
        }

        public TimeInputItem(string inputId, string title, string subtitle)
            : base(inputId, title, subtitle)
        {
        }

        public TimeInputItem(string inputId, string title, string subtitle, Time defaultValue)
            : base(inputId, title, subtitle)
        {
            this.value = defaultValue;
        }
    }
}
