using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Search
{
    [DataContract]
    public class RegistrySearchResult
    {
        [DataMember]
        public List<RegistrySearchMatch> Matches { get; set; }

        [DataMember]
        public RegistryError ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
