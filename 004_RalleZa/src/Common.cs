/// <summary>
/// Values the agent's requests and event-log entries share.
/// </summary>
internal static class Common
{
    /// <summary>
    /// Between the parts of a request's arguments, as the other argument parsers of the agent split them.
    /// </summary>
    internal static string StringSeparator => StringResolver.GetString(-3878514);

    /// <summary>
    /// The source of the agent's event-log entries.
    /// </summary>
    internal static string EventLogSource => Resources.MessageSrv_PC_Monitor__Service;
}
