using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PluginGroup
    {
        [DataMember]
        public List<PluginItem> Items { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
