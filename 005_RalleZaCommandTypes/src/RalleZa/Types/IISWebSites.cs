using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IISWebSites
    {
        [DataMember]
        public List<IISWebSite> WebSites { get; set; }
    }
}
