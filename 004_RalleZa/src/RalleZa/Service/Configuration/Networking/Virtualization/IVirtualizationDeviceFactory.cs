using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking.Virtualization
{
    /// <summary>Creates the device object for a device the server configured.</summary>
    public interface IVirtualizationDeviceFactory
    {
        RemoteDeviceBase Create(NetworkDeviceConfigurationForAgent configuration);
    }
}
