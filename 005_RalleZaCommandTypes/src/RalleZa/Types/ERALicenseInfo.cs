using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERALicenseInfo
    {
        [DataMember]
        public List<ERALicenseDetails> Licenses { get; set; }
    }
}
