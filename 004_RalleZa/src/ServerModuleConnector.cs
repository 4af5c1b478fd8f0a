/*
 * Sends data to the server through the report sink client, building a fresh request id for each
 * call. SendAsync wraps the payload with the device's system identifier and a correlation id, and
 * serializes it by casting the action context to ISerializer. ProcessAsync is one such send: it
 * reports a connector's enabled state under the SetConnectorState action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

internal sealed partial class ServerModuleConnector : IHttpApiClient, IServerModuleCatalog, IDeviceEnroller, IJobRunner
{
    private readonly IReportSinkProvider _reportSinkProvider;
    private readonly ILabeled _labeled;
    private readonly ActionContext _context;
    private readonly DeviceRepository _deviceRepository;

    public ServerModuleConnector(DeviceRepository deviceRepository, IReportSinkProvider reportSinkProvider, ActionContext context, ILabeled labeled)
    {
        _deviceRepository = deviceRepository;
        _reportSinkProvider = reportSinkProvider;
        _context = context;
        _labeled = labeled;
    }

    public async Task SendAsync<TData>(string actionKey, TData data, CancellationToken token)
    {
        var systemIdentifier = _deviceRepository.GetSystemIdentifier();
        var correlationId = NewRequestId();
        var client = _reportSinkProvider.GetReportSink();

        // client.Send runs as a task started by Task.Factory.StartNew; the token only stops a task
        // that has not yet started. The DTO gets the labeled correlation id, while Send receives
        // the raw request id.
        await Task.Factory.StartNew(() => client.Send(new DataPacketDto
        {
            ActionKey = actionKey,
            CorrelationId = ComposeCorrelationId(correlationId),
            SystemIdentifier = systemIdentifier,
            Payload = ((ISerializer)_context).Serialize(data)
        }, correlationId), token);
    }

    public ServerModuleInfo GetServerModuleInfo(int moduleId)
    {
        ConnectorClient client = _reportSinkProvider.GetReportSink();
        return client.GetServerModuleInfo(moduleId, NewRequestId());
    }

    public Task ProcessAsync(long connectorId, bool enabled, CancellationToken token)
    {
        string actionKey = "SetConnectorState";
        var data = new ConnectorBasedData<bool>();
        data.ConnectorId = connectorId;
        data.Data = enabled;
        return SendAsync(actionKey, data, token);
    }

    private static string NewRequestId()
    {
        return Guid.NewGuid().ToString();
    }

    private string ComposeCorrelationId(string requestId)
    {
        // The label becomes a prefix when one exists: label A and id x give A-x. A null labeled
        // object or a null label leaves the id unchanged.
        string label = _labeled?.GetLabel();
        if (label == null)
        {
            return requestId;
        }
        return label + "-" + requestId;
    }
}
