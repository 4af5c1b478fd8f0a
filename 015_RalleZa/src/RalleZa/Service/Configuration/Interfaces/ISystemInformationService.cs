using RalleZa.Types.SystemFields;

namespace RalleZa.Service.Configuration.Interfaces
{
    /// <summary>Facts about this computer that the agent collects and reports.</summary>
    public interface ISystemInformationService
    {
        /// <summary>Milliseconds between two statistics collections.</summary>
        double DataCollectionInterval { get; }

        /// <summary>The computer's system fields; null when there are none to report.</summary>
        SystemFieldsResponse GetSystemFields();
    }
}
