namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// Gives the agent's local server as it is at the time of the call (null while it is not started).
    /// </summary>
    public interface ILocalServerResolver
    {
        IServer Resolve();
    }
}
