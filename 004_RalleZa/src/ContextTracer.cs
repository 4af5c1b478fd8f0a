using RalleZa.Types;

/// <summary>
/// Traces a notification manager's messages under the device it was made for.
/// </summary>
internal sealed class ContextTracer
{
    /// <summary>The identifier of the device the messages are about.</summary>
    internal string Context;

    internal void Trace(string message, string details)
    {
        TraceLog.Trace(message, Context + ": " + details);
    }

    internal string GetContext()
    {
        return Context;
    }
}
