using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;

/// <summary>The Windows services of the computer, as DataFactory reads them.</summary>
internal sealed class SystemServicesService : ISystemServicesService
{
    public InstalledServices GetServices()
    {
        return DataFactory.GetServices();
    }
}
