using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    [DataContract]
    public class InstalledUpdate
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
        public WUUpdateSeverity Severity { get; set; }
    }
}
