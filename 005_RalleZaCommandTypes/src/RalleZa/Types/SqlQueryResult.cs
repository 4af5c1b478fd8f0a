using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlQueryResult
    {
        [DataMember]
        public string RequestId { get; set; }
    }
}
