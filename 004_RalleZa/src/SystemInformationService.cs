using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types.SystemFields;

/// <summary>
/// The statistics collection's pace (every 15 seconds, as the monitoring timer's) and the
/// computer's system fields, as DataFactory reads them.
/// </summary>
internal sealed class SystemInformationService : ISystemInformationService
{
    public double DataCollectionInterval => 15000;

    public SystemFieldsResponse GetSystemFields()
    {
        return DataFactory.GetSystemFields();
    }
}
