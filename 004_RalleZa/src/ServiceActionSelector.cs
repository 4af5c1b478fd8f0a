/*
 * Selects the event policies to apply to an installed service. A provider built from the
 * configured monitored services is used when any exist; otherwise a provider with no items is
 * used.
 */
using System.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;

internal sealed class ServiceActionSelector
{
    public ServiceActionSelector()
    {
    }

    private IServiceModuleProvider ModuleProvider() =>
            _moduleProvider;

    private void SetModuleProvider(IServiceModuleProvider moduleProvider) =>
            _moduleProvider = moduleProvider;

    /// <summary>
    /// Until this runs, the field starts with the empty provider. It returns false and installs the
    /// empty provider again when the configuration list is empty.
    /// </summary>
    public bool TryLoadMonitoredServices()
    {
        var monitoredServices = RuntimeSettings.GetMonitoredServicesConfigurations(true);

        if (!monitoredServices.Any())
        {
            SetModuleProvider(new EmptyServiceItemProvider());
            return false;
        }

        SetModuleProvider(new ServiceActionProvider(monitoredServices));
        return true;
    }

    public ServiceEventPolicy[] GetActionsForService(
        InstalledService installedService,
        FetchMode fetchMode,
        bool concernsOnly)
    {
        // A null result from the provider is turned into an empty array, so callers never get
        // null.
        var eventActions = ModuleProvider().GetServiceModules(installedService, fetchMode)
                           ?? new ServiceEventPolicy[0];

        // With concernsOnly set, a new array holding only the Warning actions is returned.
        // Otherwise the provider's array is returned unchanged.
        return concernsOnly
            ? eventActions.Where(eventAction => eventAction.Action == ServiceEventAction.Warning).ToArray()
            : eventActions;
    }

    private IServiceModuleProvider _moduleProvider = new EmptyServiceItemProvider();
}
