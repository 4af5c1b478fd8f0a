/*
 * Creates a VMware client from the settings' server, credentials and certificate-trust flag, by
 * building a Connection and wrapping it in a VMwareTaskRunner.
 */
using global::System;

internal sealed class VMwareConnectionFactory : global::IVMwareConnectionFactory
{
    public VMwareConnectionFactory()
    { 
    }

    public global::IVMwareClient CreateVmwareClient(global::RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings settings)
    {
        return new global::VMwareTaskRunner(new global::RalleZa.Service.Configuration.Management.VMware.Connection(settings.Server, settings.UserName, settings.Password, settings.TrustRemoteCertificate));
    }
}
