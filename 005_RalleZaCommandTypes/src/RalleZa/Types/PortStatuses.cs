using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PortStatuses
    {
        [DataMember]
        public List<PortStatus> Ports { get; set; }

        public PortStatuses()
        {
            Ports = new List<PortStatus>();
        }

        /// <summary>
        /// An empty result, as the agent keeps it after the checked ports were cleared.
        /// </summary>
        public PortStatuses(bool cleared)
            : this()
        {
        }
    }
}
