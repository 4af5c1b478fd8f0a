using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledServices
    {
        [DataMember]
        public List<InstalledService> Services { get; set; }
    }
}
