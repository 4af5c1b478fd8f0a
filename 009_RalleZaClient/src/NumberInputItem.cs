/*
 * Input item whose value is an int. It starts at 0 unless a default is given, and no range is
 * enforced on either the default or later assignments.
 */
namespace RalleZa.Client
{
    public class NumberInputItem : InputItem
    {
        protected int value;

        public int Value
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

        public NumberInputItem(string inputId, string title) : base(inputId, title)
        {
            // Sets 0 explicitly, which matches the default for int anyway.
            this.value = 0;
        }

        public NumberInputItem(string inputId, string title, string subtitle) : base(inputId, title, subtitle)
        {
            this.value = 0;
        }

        public NumberInputItem(string inputId, string title, string subtitle, int defaultValue) : base(inputId, title, subtitle)
        {
            this.value = defaultValue;
        }
    }
}
