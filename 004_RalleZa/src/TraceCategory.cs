/// <summary>
/// Categories of the agent's trace lines.
/// </summary>
internal static class TraceCategory
{
    /// <summary>The agent's traffic with the server's websocket.</summary>
    internal const string Agent_IO_Types = nameof(Agent_IO_Types);
}
