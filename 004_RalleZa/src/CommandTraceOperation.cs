using RalleZa.Types;

/// <summary>
/// Records a failed registration as an event and traces it before the registration is retried.
/// </summary>
internal sealed class CommandTraceOperation : NamedOperationBase
{
    public CommandTraceOperation(string eventSource, string eventMessage)
        : base(eventSource, eventMessage)
    {
    }

    public override void Execute()
    {
        // The event is logged before the trace, using the operation's name and category.
        GetState().DeleteRegistryValue(GetName(), GetCategory(), false, true);
        TraceLog.Trace("Last Server Register operation resulted in exception. ", "Retrying Registration with the server " + GetCategory() + StringResolver.GetString(-3840485) + GetName(), false);
    }
}
