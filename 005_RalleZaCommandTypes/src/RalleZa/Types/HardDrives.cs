using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardDrives
    {
        [DataMember]
        public List<HardDrive> Drives { get; set; }

        [DataMember]
        public bool EmailEnabled { get; set; }

        [DataMember]
        public bool FileBrowsingEnabled { get; set; }
    }
}
