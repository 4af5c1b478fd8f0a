using RalleZa.Types;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>The processes running on the computer.</summary>
    public interface ISystemProcessesService
    {
        RunningProcesses GetProcesses(bool includeDetails);
    }
}
