using System;
using RalleZa.Types.Addons.OSPatch;

namespace RalleZa.Service.Configuration.Models
{
    /// <summary>
    /// One entry of the Windows Update history, with its id lower-cased and its date in UTC.
    /// </summary>
    public class UpdateHistoryEntryModel
    {
        public WindowsUpdateIdentity UpdateIdentity { get; set; }
        public string UpdateId => UpdateIdentity?.UpdateId;
        public int RevisionNumber => UpdateIdentity?.RevisionNumber ?? 0;
        public string Title { get; set; }
        public string Description { get; set; }
        public UpdateHistoryEntryStatus Status { get; set; }
        /// <summary>False for entries with no title or whose description is a machine code.</summary>
        public bool HumanReadable { get; set; }
        public DateTime InstallationDate { get; set; }
        public uint ResultCode { get; set; }
        public bool InstalledByAgent { get; set; }
    }
}
