namespace RalleZa.Service.Configuration.Common
{
    /// <summary>
    /// A W3C trace context: the traceparent and tracestate values of one message.
    /// </summary>
    public sealed class TraceContext
    {
        public TraceContext(string traceParent, string traceState)
        {
            TraceParent = traceParent;
            TraceState = traceState;
        }

        public string TraceParent { get; }

        public string TraceState { get; }
    }
}
