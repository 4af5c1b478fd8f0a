using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;

/// <summary>The processes running on the computer, as DataFactory reads them.</summary>
internal sealed class SystemProcessesService : ISystemProcessesService
{
    public RunningProcesses GetProcesses(bool includeDetails)
    {
        return DataFactory.GetProcesses(includeDetails);
    }
}
