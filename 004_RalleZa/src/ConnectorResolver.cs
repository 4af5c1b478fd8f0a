/*
 * Resolves the IAsyncDeviceUpdater registered in the Autofac scope under the connector type's enum
 * name. Only three connector types are accepted; any other value raises NotSupportedException.
 */
using Autofac;
using RalleZa.Types.Integrations.Virtualization;
using System;

internal sealed class ConnectorResolver : IConnectorProvider
{
    private readonly IComponentContext context;

    public ConnectorResolver(ILifetimeScope scope)
    {
        context = scope;
    }

    public IAsyncDeviceUpdater GetConnectorSettings(ConnectorType connectorType)
    {
        switch (connectorType)
        {
            case ConnectorType.VMware:
            case ConnectorType.HyperV:
            case ConnectorType.Nutanix:
                return context.ResolveNamed<IAsyncDeviceUpdater>(connectorType.ToString());
        }
        throw new NotSupportedException();
    }
}
