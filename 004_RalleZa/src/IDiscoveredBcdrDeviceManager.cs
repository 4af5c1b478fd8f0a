using System.Collections.Generic;
using RalleZa.Types.Integrations.BCDR;

/// <summary>Takes the backup and disaster-recovery appliances a network scan found, for the server.</summary>
public interface IDiscoveredBcdrDeviceManager
{
    void ReportStatusToServer(IEnumerable<DiscoveredBcdrDeviceInfo> e);
}
