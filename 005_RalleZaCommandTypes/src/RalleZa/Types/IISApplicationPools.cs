using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IISApplicationPools
    {
        [DataMember]
        public List<IISApplicationPool> ApplicationPools { get; set; }
    }
}
