using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One update the Windows Update client found, available or installed.
    /// </summary>
    [DataContract]
    public class WUUpdate
    {
        [DataMember]
        public string Id { get; set; }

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
        public WUUpdateSeverity SeverityType { get; set; }

        /// <summary>
        /// The security bulletin's severity text ("Critical", "Important"...).
        /// </summary>
        [DataMember]
        public string Severity { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }

        /// <summary>
        /// The Windows Update reboot behaviour (0 never reboots, 1 always requires a reboot, 2 can request one).
        /// </summary>
        [DataMember]
        public int RebootBehavior { get; set; }

        [DataMember]
        public string UninstallNotes { get; set; }

        /// <summary>
        /// The update must be installed on its own, in a run with no other update.
        /// </summary>
        [DataMember]
        public bool RequiresExclusiveInstallation { get; set; }

        [DataMember]
        public string[] CveCodes { get; set; }

        [DataMember]
        public double? CvssScore { get; set; }
    }
}
