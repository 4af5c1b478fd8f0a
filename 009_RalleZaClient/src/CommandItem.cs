/*
 * An Item that carries a command id, which must be greater than zero.
 */
using System;

namespace RalleZa.Client
{
    public class CommandItem : Item
    {
        private int commandId;

        public int CommandId
        {
            get { return this.commandId; }
        }

        public CommandItem(int commandId, string title) : this(commandId, title, null) { }

        public CommandItem(int commandId, string title, string subtitle) : base(title, subtitle)
        {
            // A zero or negative id throws here; Items.Add later also rejects an id that is
            // already in use.
            if (commandId <= 0) throw new Exception("Command Id must be greater than 0");

            this.commandId = commandId;
        }
    }
}
