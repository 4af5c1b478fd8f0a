using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace RalleZa.Service.Configuration.Common
{
    /// <summary>
    /// Puts a new W3C trace context (traceparent and tracestate HTTP headers) on every request to
    /// the server.
    /// </summary>
    public sealed class TraceHeaderHandler : IClientMessageInspector
    {
        private readonly ITraceContextFactory traceContextFactory;
        private readonly string operationName;

        public TraceHeaderHandler(string componentName, string operationName)
        {
            traceContextFactory = new AgentTraceContextFactory(componentName);
            this.operationName = operationName;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out object property))
            {
                property = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, property);
            }

            TraceContext traceContext = traceContextFactory.CreateNew(operationName);
            ((HttpRequestMessageProperty)property).Headers["traceparent"] = traceContext.TraceParent;
            ((HttpRequestMessageProperty)property).Headers["tracestate"] = traceContext.TraceState;
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
