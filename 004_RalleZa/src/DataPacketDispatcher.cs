/*
 * Sends actions and queries to the server as DataPacketDto packets, using the sink that the policy
 * provider returns. Several client interfaces are built on these two paths. Each call reads the
 * server name from the store and makes a fresh GUID correlation id. The packet carries that id
 * with the name provider's prefix, while the bare id goes to the sink as its second argument.
 * Payloads are serialized by the HandlerContext, cast to ISerializer. SendAsync2 only submits,
 * while ReceiveAsync also reads back a reply.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

internal sealed partial class DataPacketDispatcher : IMessageTransport, IServerModuleLocator, IDeviceEnrollmentClient, IDeviceStateSetter
{
    private readonly IPolicyProvider2 policyProvider;
    private readonly INameProvider nameProvider;
    private readonly HandlerContext context;
    private readonly IVirtualizationStore store;

    public DataPacketDispatcher(IVirtualizationStore store, IPolicyProvider2 policyProvider, HandlerContext context, INameProvider nameProvider)
    {
        this.store = store;
        this.policyProvider = policyProvider;
        this.context = context;
        this.nameProvider = nameProvider;
    }

    /// <summary>
    /// The server name, correlation id and sink are read on the caller's thread before the task
    /// starts. Serialization runs inside the task, so its exceptions surface when the returned task
    /// is awaited. The token only stops the task from starting; it does not interrupt a submission
    /// already under way.
    /// </summary>
    public async Task SendAsync2<TData>(string actionKey, TData data, CancellationToken cancellationToken)
    {
        string systemIdentifier = store.GetServerName();
        string correlationId = CreateCorrelationId();
        IVMwareDataSink dataSink = policyProvider.GetPolicy();

        await Task.Factory.StartNew(
            () =>
            {
                dataSink.SubmitDataPacket(
                    new DataPacketDto
                    {
                        ActionKey = actionKey,
                        CorrelationId = BuildCorrelationId(correlationId),
                        SystemIdentifier = systemIdentifier,
                        Payload = ((ISerializer)context).Serialize(data)
                    },
                    correlationId);
            },
            cancellationToken);
    }

    /// <summary>
    /// Asks the server: the request goes as a packet like those of SendAsync2, and the payload of
    /// the server's reply is read as <typeparamref name="T"/> (the default when the reply has
    /// none).
    /// </summary>
    public async Task<T> ReceiveAsync<T>(string actionKey, object request, CancellationToken cancellationToken)
    {
        string systemIdentifier = store.GetServerName();
        string correlationId = CreateCorrelationId();
        IVMwareDataSink dataSink = policyProvider.GetPolicy();

        DataPacketDto reply = await Task.Factory.StartNew(
            () => dataSink.TransformDataPacket(
                new DataPacketDto
                {
                    ActionKey = actionKey,
                    CorrelationId = BuildCorrelationId(correlationId),
                    SystemIdentifier = systemIdentifier,
                    Payload = ((ISerializer)context).Serialize(request)
                },
                correlationId),
            cancellationToken);
        // A null reply and a reply with an empty payload both give default(T), so a reference type
        // comes back as null rather than causing a deserialization error.
        if (reply == null || string.IsNullOrEmpty(reply.Payload))
        {
            return default(T);
        }

        return ((ISerializer)context).Deserialize<T>(reply.Payload);
    }

    /// <summary>
    /// What the server knows of a monitored virtualization item: its connector and item type.
    /// </summary>
    public Task<DeviceEnrollmentData> GetEnrollmentDataAsync(string deviceId, CancellationToken cancellationToken)
    {
        // The device id string itself is serialized as the request payload.
        return ReceiveAsync<DeviceEnrollmentData>("GET_DEVICE_ENROLLMENT_DATA", deviceId, cancellationToken);
    }

    /// <summary>
    /// Synchronous, and unlike the packet paths it passes only a bare correlation id and reads no
    /// server name.
    /// </summary>
    public ServerModuleInfo GetModuleInfo(int moduleId)
    {
        IVMwareDataSink dataSink = policyProvider.GetPolicy();
        return dataSink.GetServerModuleInfo(moduleId, CreateCorrelationId());
    }

    public Task SetDeviceEnabledAsync(long connectorId, bool enabled, CancellationToken cancellationToken)
    {
        // The action key is resolved at run time; the flag travels together with its connector id
        // inside ConnectorBasedData.
        string actionKey = StringResolver.GetString(-3863718);
        var data = new ConnectorBasedData<bool>
        {
            ConnectorId = connectorId,
            Data = enabled
        };
        return SendAsync2(actionKey, data, cancellationToken);
    }

    private static string CreateCorrelationId()
    {
        return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// With a name of "agent" and id "abc", the result is "agent", then the resolved separator,
    /// then "abc". When there is no name provider, or its name is null, the id is returned
    /// unchanged.
    /// </summary>
    private string BuildCorrelationId(string correlationId)
    {
        string name = nameProvider?.GetName();
        if (name == null)
        {
            return correlationId;
        }

        return name + StringResolver.GetString(-3837607) + correlationId;
    }
}
