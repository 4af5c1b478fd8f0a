using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IISDetails
    {
        [DataMember]
        public int ApplicationPoolsCount { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public int WebSitesCount { get; set; }
    }
}
