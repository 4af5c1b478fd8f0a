using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

namespace RalleZa.Service.Configuration.Models
{
    /// <summary>
    /// What the patch history holds for the next report: updates installed but waiting for a
    /// restart, and failed installations.
    /// </summary>
    public class ReportingData
    {
        public AvailableUpdate[] AvailableRebootPending { get; set; } = new AvailableUpdate[0];
        public WindowsUpdateFailureModel[] Failures { get; set; } = new WindowsUpdateFailureModel[0];
    }
}
