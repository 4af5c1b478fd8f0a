using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

namespace RalleZa.Service.Configuration.Models
{
    /// <summary>
    /// An identity with the state it is reported in; equality still looks at id and revision only.
    /// </summary>
    public class AvailableWindowsUpdateIdentity : WindowsUpdateIdentity
    {
        public AvailableUpdateStatus Status { get; set; }
    }
}
