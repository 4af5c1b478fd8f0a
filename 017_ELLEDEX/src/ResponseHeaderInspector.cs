/*
 * Reads one HTTP response header from each reply a WCF client receives and hands its value to a
 * callback given at construction. The same object is both the endpoint behavior and the message
 * inspector: ApplyClientBehavior registers it with the client runtime, and from then on
 * AfterReceiveReply runs for each reply. Outgoing requests are left alone.
 */
using ELLEDEX.Framework.Utils;
using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

[SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
internal sealed class ResponseHeaderInspector : IClientMessageInspector, IEndpointBehavior
{
    private readonly Action<string> _onInfoReceived;

    public ResponseHeaderInspector(Action<string> onInfoReceived)
    {
        _onInfoReceived = onInfoReceived;
    }

    public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
    {
        return null;
    }

    public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
    {
        // With no callback there is nothing to report, so the reply is not examined.
        if (_onInfoReceived == null)
        {
            return;
        }

        object v;
        // A reply without an HTTP response property is skipped and the callback is not called.
        if (reply.Properties.TryGetValue(System.ServiceModel.Channels.HttpResponseMessageProperty.Name, out v))
        {
            System.ServiceModel.Channels.HttpResponseMessageProperty httpResponse = v as System.ServiceModel.Channels.HttpResponseMessageProperty;
            if (httpResponse != null)
            {
                // If the header is absent, the collection's indexer returns null, and the callback
                // receives null.
                _onInfoReceived(httpResponse.Headers["X-Server-Info"]);
            }
        }
    }

    #region IEndpointBehavior Implementation
    public void Validate(ServiceEndpoint endpoint) { }
    public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        clientRuntime.MessageInspectors.Add(this);
    }
    #endregion
}
