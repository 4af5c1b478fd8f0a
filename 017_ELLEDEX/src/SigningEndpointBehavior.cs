/*
 * Attaches request signing to a WCF client endpoint. It keeps the API key and secret and, when the
 * client runtime is built, registers a SigningMessageInspector made from them. Its validation,
 * binding and dispatch hooks do nothing.
 */
using ELLEDEX.Framework.Utils;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

[SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
internal sealed class SigningEndpointBehavior : IEndpointBehavior
{
    private readonly string _apiKey;
    private readonly string _apiSecret;

    public SigningEndpointBehavior(string apiKey, string apiSecret)
    {
        _apiKey = apiKey;
        _apiSecret = apiSecret;
    }

    public void Validate(ServiceEndpoint endpoint) { }
    public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        // Each call builds its own inspector, and every inspector gets the same key and secret.
        var inspector = new SigningMessageInspector(_apiKey, _apiSecret);
        clientRuntime.MessageInspectors.Add(inspector);
    }
}
