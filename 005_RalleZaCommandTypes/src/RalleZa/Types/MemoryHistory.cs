using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The used memory samples in percent, oldest first.</summary>
    [DataContract]
    public class MemoryHistory
    {
        [DataMember]
        public List<int> Values { get; set; }
    }
}
