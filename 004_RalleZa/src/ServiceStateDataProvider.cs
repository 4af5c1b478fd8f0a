/*
 * Builds OptionalFlags from two sources. Installed services are matched by exact name against
 * fixed antivirus and endpoint-defense sets, and discovered-device values are matched against a
 * set of application names. Each source is read in its own try block. If one fails, it logs the
 * error and leaves its own flags at their defaults, and the other source still runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;

using RalleZa.Common.Logging;
using RalleZa.Types.Common.Interfaces;

internal sealed class ServiceStateDataProvider : IDataProvider<OptionalFlags>
{
    /// <summary>
    /// HashSet&lt;string&gt; uses its default case-sensitive comparer, so a service name must match
    /// exactly, including case.
    /// </summary>
    private static readonly HashSet<string> AntivirusServices = new HashSet<string>
    {
        "WinDefend"
    };
    private static readonly HashSet<string> EndpointDefenseServices = new HashSet<string>
    {
        "AWRDefensePlusSvc",
        "Webroot SecureAnywhere"
    };
    private static readonly HashSet<string> EndpointDefenseRegistryApps = new HashSet<string>
    {
        "Webroot SecureAnywhere"
    };

    private readonly IJuSource serviceSource;
    private readonly IDiscoveredDevices discoveredDevices;
    private readonly ILogger logger;

    public ServiceStateDataProvider(IJuSource serviceSource, IDiscoveredDevices discoveredDevices, ILogger logger)
    {
        this.serviceSource = serviceSource ?? throw new ArgumentNullException(nameof(serviceSource));
        this.discoveredDevices = discoveredDevices ?? throw new ArgumentNullException(nameof(discoveredDevices));
        this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public OptionalFlags GetData()
    {
        OptionalFlags data = new OptionalFlags();
        this.PopulateServicesInfo(data);
        this.PopulateDriverStatus(data);
        return data;
    }

    private void PopulateServicesInfo(OptionalFlags data)
    {
        try
        {
            // ToDictionary throws if two services share a name. The catch below then logs the
            // error, and all four service flags stay at their defaults because none has been set
            // yet.
            var services = this.serviceSource.GetJus().Where(s => AntivirusServices.Contains(s.ServiceName) || EndpointDefenseServices.Contains(s.ServiceName)).ToDictionary(s => s.ServiceName);

            // Intersect keeps only the set members that are actually installed; a missing service
            // simply drops out.
            List<ServiceStatusInfo> antiVirusServices = services.Keys.Intersect(AntivirusServices).Select(k => services[k]).ToList();
            List<ServiceStatusInfo> endpointDefenseServices = services.Keys.Intersect(EndpointDefenseServices).Select(k => services[k]).ToList();

            // The fourth and first flags record antivirus services installed and running, and the
            // fifth and second record the same for endpoint-defense services.
            data.SetFourthFlag(CollectionChecks.ListHasItems(antiVirusServices));

            data.SetFirstFlag(antiVirusServices.Any(s => s.Status == ServiceControllerStatus.Running));

            data.SetFifthFlag(CollectionChecks.ListHasItems(endpointDefenseServices));

            data.SetSecondFlag(endpointDefenseServices.Any(s => s.Status == ServiceControllerStatus.Running));
        }
        catch (Exception ex)
        {
            this.logger.LogError("Failed to populate services", ex);
        }
    }

    private void PopulateDriverStatus(OptionalFlags data)
    {
        try
        {
            // The third flag is set when any discovered device value exactly equals one of the
            // listed application names.
            data.SetThirdFlag(this.discoveredDevices.ListDiscoveredDevices().Any(d => EndpointDefenseRegistryApps.Contains(d.GetValue())));
        }
        catch (Exception ex)
        {
            this.logger.LogError("Failed to populate services", ex);
        }
    }
}
