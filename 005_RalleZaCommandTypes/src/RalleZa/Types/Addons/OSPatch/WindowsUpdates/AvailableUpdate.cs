using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    /// <summary>
    /// An update that Windows Update offers to this computer, as reported to the server.
    /// </summary>
    [DataContract]
    public class AvailableUpdate
    {
        [DataMember]
        public string UpdateId { get; set; }
        [DataMember]
        public int RevisionNumber { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string KbArticle { get; set; }
        [DataMember]
        public bool IsHidden { get; set; }
        [DataMember]
        public bool IsMandatory { get; set; }
        [DataMember]
        public bool IsRecommended { get; set; }
        [DataMember]
        public WUUpdateSeverity Severity { get; set; }
        [DataMember]
        public string MsrcSeverity { get; set; }
        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public DateTime? ReleaseDate { get; set; }
        [DataMember]
        public int RebootBehavior { get; set; }
        [DataMember]
        public string UninstallNotes { get; set; }
        [DataMember]
        public AvailableUpdateStatus Status { get; set; }
    }
}
