using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.SystemFields
{
    [DataContract]
    public class SystemFieldsResponse
    {
        [DataMember]
        public List<SystemField> Fields { get; set; }
    }
}
