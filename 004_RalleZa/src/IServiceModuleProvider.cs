/*
 * Returns ServiceEventPolicy modules for an installed service using a FetchMode.
 */
using RalleZa.Types;

internal interface IServiceModuleProvider
{
    ServiceEventPolicy[] GetServiceModules(InstalledService service, FetchMode mode);
}
