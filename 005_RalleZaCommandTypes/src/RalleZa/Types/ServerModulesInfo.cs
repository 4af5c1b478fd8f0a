using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>Every optional module the server offers to this kind of agent.</summary>
    [DataContract]
    public class ServerModulesInfo
    {
        [DataMember]
        public List<ServerModuleInfo> Modules { get; set; }
    }
}
