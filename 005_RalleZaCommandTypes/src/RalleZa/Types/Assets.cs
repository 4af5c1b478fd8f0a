using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Assets
    {
        [DataMember]
        public List<AssetItem> Items { get; set; }
    }
}
