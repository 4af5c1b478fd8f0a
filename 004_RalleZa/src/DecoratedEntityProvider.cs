/*
 * Decorates a source of virtual machine services: each fetch awaits the inner source, then wraps
 * the result in a VirtualMachineClient that is also given the id and the shared device state
 * setter.
 */
using System.Threading;
using System.Threading.Tasks;

internal sealed class DecoratedEntityProvider : IAsyncResultSource<IVirtualMachineService>
{
    private readonly IAsyncResultSource<IVirtualMachineService> _inner;
    private readonly IDeviceStateSetter _deviceStateSetter;

    public DecoratedEntityProvider(IAsyncResultSource<IVirtualMachineService> inner, IDeviceStateSetter deviceStateSetter)
    {
        _inner = inner;
        _deviceStateSetter = deviceStateSetter;
    }

    public async Task<IVirtualMachineService> FetchAsync(long id, CancellationToken cancellationToken)
    {
        var service = await _inner.FetchAsync(id, cancellationToken);
        // A new wrapper is built on every call, even when the id is the same.
        return new VirtualMachineClient(id, service, _deviceStateSetter);
    }
}
