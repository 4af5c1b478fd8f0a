using RalleZa.Types;

namespace RalleZa.CommandHandlers.Automation
{
    /// <summary>
    /// Handles the requests of one command; registered in the container keyed by that command.
    /// </summary>
    public interface ICommandHandler
    {
        void Handle(Request request, ICommandService service);
    }
}
