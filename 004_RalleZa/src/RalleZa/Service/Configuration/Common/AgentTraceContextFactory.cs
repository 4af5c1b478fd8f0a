using System;

namespace RalleZa.Service.Configuration.Common
{
    /// <summary>
    /// Trace contexts of the agent: each one a new trace id and span id ("00-trace-span-01"), and a
    /// tracestate naming the agent component and the operation.
    /// </summary>
    public sealed class AgentTraceContextFactory : ITraceContextFactory
    {
        private readonly string componentName;

        public AgentTraceContextFactory(string componentName)
        {
            this.componentName = componentName;
        }

        public TraceContext CreateNew(string operationName)
        {
            string traceId = Guid.NewGuid().ToString("N");
            string spanId = Guid.NewGuid().ToString("N").Substring(0, 16);
            return new TraceContext("00-" + traceId + "-" + spanId + "-01", componentName + "=" + operationName);
        }
    }
}
