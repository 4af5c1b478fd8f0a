using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    /// <summary>
    /// Names one item (host, machine, datacenter...) of one connector.
    /// </summary>
    [DataContract]
    public class ItemBasedData : ConnectorBasedData
    {
        [DataMember]
        public string Identifier { get; set; }
    }

    [DataContract]
    public class ItemBasedData<T> : ItemBasedData
    {
        [DataMember]
        public T Data { get; set; }
    }
}
