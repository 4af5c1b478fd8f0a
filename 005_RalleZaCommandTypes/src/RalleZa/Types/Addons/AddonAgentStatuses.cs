using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonAgentStatuses
    {
        [DataMember]
        public bool All { get; set; }

        [DataMember]
        public AddonAgentStatus[] Statuses { get; set; }
    }
}
