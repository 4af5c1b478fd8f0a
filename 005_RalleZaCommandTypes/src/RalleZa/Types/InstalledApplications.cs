using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledApplications
    {
        [DataMember]
        public List<InstalledApplication> Applications { get; set; }
    }
}
