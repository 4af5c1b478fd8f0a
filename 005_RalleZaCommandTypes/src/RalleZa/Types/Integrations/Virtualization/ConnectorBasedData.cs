using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class ConnectorBasedData
    {
        [DataMember]
        public long ConnectorId { get; set; }
    }

    [DataContract]
    public class ConnectorBasedData<T> : ConnectorBasedData
    {
        [DataMember]
        public T Data { get; set; }
    }
}
