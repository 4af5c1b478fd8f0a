using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMAlerts
    {
        [DataMember]
        public List<SCOMAlert> Alerts { get; set; }
    }
}
