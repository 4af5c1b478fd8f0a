using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The processor usage samples in percent, oldest first.</summary>
    [DataContract]
    public class CPUHistory
    {
        [DataMember]
        public List<int> Values { get; set; }
    }
}
