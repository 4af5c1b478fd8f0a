/*
 * Gets an IVMwareClient for settings, either directly or through a caller-given factory.
 */
namespace RalleZa.Service.Integration.Virtualization.VMware
{
    using RalleZa.Types.Integrations.Virtualization.VMware;

    using System;

    internal interface IVMwareConnector
    {
        IVMwareClient Connect(
            ConnectionSettings settings);

        /// <summary>
        /// The caller supplies client creation through a Func delegate.
        /// </summary>
        IVMwareClient ConnectWithFactory(
            ConnectionSettings settings,
            Func<IVMwareClient> clientFactory);
    }
}
