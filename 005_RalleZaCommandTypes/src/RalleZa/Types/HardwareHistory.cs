using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The hardware readings the agent kept, oldest first.</summary>
    [DataContract]
    public class HardwareHistory
    {
        [DataMember]
        public List<HardwareInfo> Items { get; set; }
    }
}
