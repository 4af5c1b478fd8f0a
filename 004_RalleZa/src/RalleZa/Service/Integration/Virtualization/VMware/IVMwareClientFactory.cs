/*
 * Creates an IVMwareClient from VMware connection settings.
 */
namespace RalleZa.Service.Integration.Virtualization.VMware
{
    using RalleZa.Types.Integrations.Virtualization.VMware;

    internal interface IVMwareClientFactory
    {
        /// <summary>
        /// Each call takes the settings, so one factory can build clients for different servers.
        /// </summary>
        IVMwareClient CreateClient(
            ConnectionSettings settings);
    }
}
