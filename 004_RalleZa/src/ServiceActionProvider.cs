using System.Linq;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;

/// <summary>
/// The stopped service policies of every monitoring profile: each profile's resolver answers for
/// the service, and their answers stand side by side.
/// </summary>
internal sealed class ServiceActionProvider : IServiceModuleProvider
{
    private readonly ServiceActionResolver[] resolvers;

    public ServiceActionProvider(MonitoredServicesConfiguration[] configurations)
    {
        resolvers = configurations.Select(configuration => new ServiceActionResolver(configuration)).ToArray();
    }

    public ServiceEventPolicy[] GetServiceModules(InstalledService service, FetchMode mode)
    {
        return resolvers.SelectMany(resolver => resolver.GetServiceModules(service, mode) ?? new ServiceEventPolicy[0]).ToArray();
    }
}
