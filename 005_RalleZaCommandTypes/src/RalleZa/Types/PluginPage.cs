using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginPage
    {
        [DataMember]
        public List<PluginGroup> Groups { get; set; }

        [DataMember]
        public int PageId { get; set; }

        [DataMember]
        public string PluginClassName { get; set; }
    }
}
