using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPNotification
    {
        [DataMember]
        public string AgentIdentifier { get; set; }

        [DataMember]
        public SNMPVariableValueComparator Comparator { get; set; }

        [DataMember]
        public NotificationPriority Priority { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string VariableIdentifier { get; set; }

        /// <summary>
        /// Key of the notification rule: agent, variable, comparison and value.
        /// </summary>
        public string GetHashKey()
        {
            return AgentIdentifier + "_" + VariableIdentifier + "_" + Comparator?.Id + "_" + Value;
        }
    }
}
