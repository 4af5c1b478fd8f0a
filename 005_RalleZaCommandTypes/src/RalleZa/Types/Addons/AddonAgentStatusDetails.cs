using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonAgentStatusDetails : AddonAgentStatus
    {
        [DataMember]
        public List<AddonEvent> AddedUpdatedEvents { get; set; }

        [DataMember]
        public List<string> DeletedEvents { get; set; }
    }
}
