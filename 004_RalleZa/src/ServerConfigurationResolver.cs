/*
 * Answers server configuration queries by reading supported features from the MonitorService
 * instance and the address from ServerAddressResolver; it holds no state of its own.
 */
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;

internal sealed class ServerConfigurationResolver : IServerConfigurationResolver
{
    public ServerConfigurationResolver()
    {
    }

    public ServerSupportedFeatures GetSupportedFeatures()
    {
        return MonitorService.GetInstance().SupportedFeatures;
    }

    public string GetServerUrl()
    {
        return ServerAddressResolver.GetServerAddress();
    }
}
