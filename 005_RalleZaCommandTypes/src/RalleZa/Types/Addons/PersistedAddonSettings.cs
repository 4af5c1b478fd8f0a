using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class PersistedAddonSettings
    {
        [DataMember]
        public Dictionary<string, string> Entries { get; set; }
    }
}
