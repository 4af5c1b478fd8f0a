using RalleZa.Types;

/// <summary>
/// Deletes the named value of a key under HKLM (a value that is not there is no error).
/// </summary>
internal sealed class CommandTraceOperation : NamedOperationBase
{
    public CommandTraceOperation(string eventSource, string eventMessage)
        : base(eventSource, eventMessage)
    {
    }

    public override void Execute()
    {
        GetState().DeleteRegistryValue(GetName(), GetCategory(), false, true);
        TraceLog.Trace("Last Server Register operation resulted in exception. ", "Retrying Registration with the server " + GetCategory() + StringResolver.GetString(-3840485) + GetName(), false);
    }
}
