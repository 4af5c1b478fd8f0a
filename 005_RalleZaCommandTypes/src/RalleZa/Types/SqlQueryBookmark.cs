using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlQueryBookmark
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Query { get; set; }
    }
}
