using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSComputers
    {
        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public List<WSUSComputer> Computers { get; set; }
    }
}
