using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    [DataContract]
    public class HistoryEntry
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
        public bool InstalledByAgent { get; set; }
        [DataMember]
        public DateTime InstalledAt { get; set; }
    }
}
