namespace RalleZa.Service.Configuration.Common
{
    /// <summary>
    /// Makes the trace context that goes along with a message to the server or the relay.
    /// </summary>
    public interface ITraceContextFactory
    {
        TraceContext CreateNew(string operationName);
    }
}
