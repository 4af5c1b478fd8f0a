using RalleZa.Types;

/// <summary>
/// Returns an empty array, never null, for every service and mode.
/// </summary>
internal sealed class EmptyServiceItemProvider : IServiceModuleProvider
{
    public ServiceEventPolicy[] GetServiceModules(InstalledService service, FetchMode mode)
    {
        return new ServiceEventPolicy[0];
    }
}
