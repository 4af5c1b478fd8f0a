using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// A connector's device updater: the connector's settings come as the JSON of
/// <typeparamref name="TSettings"/> and are read by the handler context's serializer.
/// </summary>
internal abstract class AbstractRequestHandler<TSettings> : IAsyncDeviceUpdater
{
    private readonly HandlerContext context;

    protected AbstractRequestHandler(HandlerContext context)
    {
        this.context = context;
    }

    public Task UpdateDeviceAsync(long deviceId, string data, CancellationToken cancellationToken)
    {
        return UpdateDeviceAsync(deviceId, ((ISerializer)context).Deserialize<TSettings>(data), cancellationToken);
    }

    protected abstract Task UpdateDeviceAsync(long connectorId, TSettings settings, CancellationToken cancellationToken);
}
