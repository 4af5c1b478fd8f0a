using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSearchComputersResult
    {
        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public List<WSUSComputer> Computers { get; set; }
    }
}
