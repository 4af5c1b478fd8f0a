using RalleZa.Service.Configuration.Interfaces;

/// <summary>The agent's service configuration that its communication layer is handed.</summary>
internal sealed class ServiceConfigurationService : IServiceConfigurationService
{
}
