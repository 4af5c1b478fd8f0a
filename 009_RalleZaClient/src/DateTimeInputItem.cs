/*
 * Input item whose value is a DateTime. The two shorter constructors leave the value at
 * default(DateTime) rather than the current time, so a caller that wants a preset must use the
 * four-argument constructor.
 */
using System;

namespace RalleZa.Client
{
    public class DateTimeInputItem : InputItem
    {
        protected DateTime value;

        public DateTime Value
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

        public DateTimeInputItem(string inputId, string title)
            : base(inputId, title)
        {
        }

        public DateTimeInputItem(string inputId, string title, string subtitle)
            : base(inputId, title, subtitle)
        {
        }

        public DateTimeInputItem(string inputId, string title, string subtitle, DateTime defaultValue)
            : base(inputId, title, subtitle)
        {
            this.value = defaultValue;
        }
    }
}
