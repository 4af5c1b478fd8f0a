using RalleZa.Types;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>The services installed on the computer.</summary>
    public interface ISystemServicesService
    {
        InstalledServices GetServices();
    }
}
