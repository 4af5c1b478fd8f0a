using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Security
    {
        [DataMember]
        public List<SecurityItem> Products { get; set; }
    }
}
