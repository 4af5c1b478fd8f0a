/*
 * Abstract base for processors whose work lives in Execute. Each instance gets its own
 * UpdateServiceRegistry and a fixed component name for subclasses to read. LogMessage and
 * LogException write to one trace category, and LogException formats message and exception into a
 * single entry.
 */
using System;

public abstract class TraceableComponent : IProcessor
{
    private readonly UpdateServiceRegistry errorTracker;
    private readonly string componentName;

    public abstract void Execute();

    protected TraceableComponent(string componentName)
    {
        errorTracker = new UpdateServiceRegistry();
        this.componentName = componentName;
    }

    protected UpdateServiceRegistry GetErrorTracker()
    {
        return errorTracker;
    }

    protected string GetComponentName()
    {
        return componentName;
    }

    protected void LogMessage(string message)
    {
        RalleZa.Types.TraceLog.Trace(StringResolver.GetString(-3841758), message, false);
    }

    protected void LogException(string message, Exception exception)
    {
        RalleZa.Types.TraceLog.Trace(StringResolver.GetString(-3841758), string.Format(StringResolver.GetString(-3841772), message, exception), false);
    }
}
