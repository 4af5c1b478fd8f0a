namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// A helper process in a user session that is registered with a local server: the tray helper
    /// with the agent's server, a user task process with the user server. Its fields are those of
    /// the command types' user agent; the callback is set by the server when the agent registers.
    /// </summary>
    public class UserAgent : RalleZa.CommandTypes.UserAgent
    {
    }
}
