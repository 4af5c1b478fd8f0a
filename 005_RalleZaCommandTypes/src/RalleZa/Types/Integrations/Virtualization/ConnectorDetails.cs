using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class ConnectorDetails : ConnectorBasedData
    {
        [DataMember]
        public ConnectorType ConnectorType { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string Settings { get; set; }
    }
}
