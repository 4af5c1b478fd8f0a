/*
 * Resolves the monitoring policy for an installed service from a monitored-services configuration.
 * A blank service name gets an ignore policy, and an explicitly listed service gets its configured
 * not-started action. An automatically started service gets a stop-handling policy when the
 * configuration includes such services. Every policy created carries the configuration's
 * notification priority, minutes and metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalleZa.Service.Configuration.Monitoring.Services;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;

internal sealed class ServiceActionResolver : IServiceModuleProvider
{
    private readonly MonitoredServicesConfiguration monitorConfiguration;

    private readonly Dictionary<string, ServiceEventAction> trackableServices;

    public ServiceActionResolver(MonitoredServicesConfiguration monitoredServicesConfiguration)
    {
        monitorConfiguration = monitoredServicesConfiguration;
        // Names are grouped case-insensitively and the first entry of each group wins, so entries
        // like Spooler and spooler keep the earlier action instead of making ToDictionary throw.
        trackableServices = monitoredServicesConfiguration.Services.GroupBy(x => x.Name, StringComparer.OrdinalIgnoreCase)
                                                          .ToDictionary(group => group.Key, group => group.First().NotStartedAction, StringComparer.OrdinalIgnoreCase);
    }

    public ServiceEventPolicy[] GetServiceModules(InstalledService service, FetchMode fetchMode)
    {
        switch (fetchMode)
        {
            case FetchMode.Default:
            case FetchMode.Rules:
                return GetPolicies(service);
            default:
                // Other fetch modes return null rather than an empty array.
                return null;
        }
    }

    private ServiceEventPolicy[] GetPolicies(InstalledService service)
    {
        if (string.IsNullOrWhiteSpace(service.Name))
        {
            return new[] { new ServiceEventPolicy(ServiceEventAction.Ignore, monitorConfiguration.NotificationPriority, monitorConfiguration.Minutes, monitorConfiguration.Metadata) };
        }

        // Trimming lets a name like " Spooler " match the configured key; configured names
        // themselves are not trimmed.
        var serviceName = service.Name.Trim();
        ServiceEventAction action;
        // An explicit entry takes precedence over the automatic-start rule, whatever action it
        // holds.
        if (trackableServices.TryGetValue(serviceName, out action))
        {
            return new[] { new ServiceEventPolicy(action, monitorConfiguration.NotificationPriority, monitorConfiguration.Minutes, monitorConfiguration.Metadata) };
        }

        if (service.IsAutomaticallyStarted() && monitorConfiguration.IncludeAutomaticallyStarted)
        {
            return new[] { new ServiceEventPolicy(ServiceEventAction.HandleStop, monitorConfiguration.NotificationPriority, monitorConfiguration.Minutes, monitorConfiguration.Metadata) };
        }

        // Null means no policy applies: the service is neither listed nor an included
        // automatically started one.
        return null;
    }
}
