/*
 * Maps a virtualization item type to a runner that performs its device operation. VMware hosts and
 * machines get runners built on the VMware client source, and Hyper-V hosts and machines get
 * runners built on the virtual machine service source. Each call builds a new runner that shares
 * the factory's sources and logger, and the factory keeps no other state.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System;

internal sealed class VirtualizationProviderFactory : IVirtualizationItemMapper {
    private readonly IAsyncResultSource<IVirtualMachineService> virtualMachineServiceSource;
    private readonly ILogger logger;
    private readonly IAsyncResultSource<IVMwareClient> vmwareClientSource;

    public VirtualizationProviderFactory(IAsyncResultSource<IVMwareClient> vmwareClientSource, IAsyncResultSource<IVirtualMachineService> virtualMachineServiceSource, ILogger logger) {
        this.vmwareClientSource = vmwareClientSource;
        this.virtualMachineServiceSource = virtualMachineServiceSource;
        this.logger = logger;
    }

    /// <summary>
    /// Each of the four cases returns immediately, so the switch never falls through to the throw
    /// for a listed type.
    /// </summary>
    public IDeviceOperationRunner ResolveManager(VirtualizationItemType virtualizationItemType) {
        switch (virtualizationItemType) {
            case VirtualizationItemType.VMwareHost:
                return new HostOfflineCheck(this.vmwareClientSource, this.logger);
            case VirtualizationItemType.VMwareVirtualMachine:
                return new VmwarePowerStateChecker(this.vmwareClientSource, this.logger);
            case VirtualizationItemType.HyperVHost:
                return new VmExistenceChecker(this.virtualMachineServiceSource, this.logger);
            case VirtualizationItemType.HyperVVirtualMachine:
                return new VirtualMachineStateChecker(this.virtualMachineServiceSource, this.logger);
        }

        // Reached for any other enum value, including out-of-range casts, and it propagates up
        // through GetIsOnline to its caller.
        throw new NotSupportedException();
    }
}
