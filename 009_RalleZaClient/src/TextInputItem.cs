/*
 * Input item whose value is a string. The value stays null unless the four-argument constructor
 * supplies a default, and the protected field lets subclasses set it directly.
 */
namespace RalleZa.Client
{
    public class TextInputItem : InputItem
    {
        protected string value;

        public string Value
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

        public TextInputItem(string inputId, string title) : base(inputId, title)
        {
        }

        public TextInputItem(string inputId, string title, string subtitle) : base(inputId, title, subtitle)
        {
        }

        public TextInputItem(string inputId, string title, string subtitle, string defaultValue) : base(inputId, title, subtitle)
        {
            this.value = defaultValue;
        }
    }
}
