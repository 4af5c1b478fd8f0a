/*
 * Creates an IVMwareClient from connection settings, optionally with a supplied client factory
 * delegate.
 */
using System;
using RalleZa.Types.Integrations.Virtualization.VMware;

internal interface IVMwareClientFactory
{
    IVMwareClient CreateClient(ConnectionSettings settings);

    IVMwareClient CreateClient(ConnectionSettings settings, Func<IVMwareClient> clientFactory);
}
