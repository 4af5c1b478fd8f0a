using System;

namespace RalleZa.CommandHandlers.Commands
{
    /// <summary>
    /// A command whose outcome the server follows by its id: the work to run and the id it is
    /// reported under.
    /// </summary>
    public sealed class TrackableCommand
    {
        private readonly Action execute;

        public TrackableCommand(Guid id, Action execute)
        {
            Id = id;
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Guid Id { get; }

        /// <summary>
        /// Runs the command; an exception means the command failed.
        /// </summary>
        public void Execute()
        {
            execute();
        }
    }
}
