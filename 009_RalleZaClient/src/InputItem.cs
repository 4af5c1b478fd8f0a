/*
 * Base for items that collect user input; the inputId is stored as given, with no check for null,
 * empty or uniqueness.
 */
using System;

namespace RalleZa.Client
{
    public abstract class InputItem : Item
    {
        private String inputId;

        public String InputId { get { return this.inputId; } set { this.inputId = value; } }

        public InputItem(string inputId, string title) : this(inputId, title, null) { }

        public InputItem(string inputId, string title, string subtitle) : base(title, subtitle) { this.inputId = inputId; }
    }
}
