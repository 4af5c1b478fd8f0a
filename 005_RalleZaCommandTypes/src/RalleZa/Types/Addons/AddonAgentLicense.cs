using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonAgentLicense
    {
        [DataMember]
        public string Hash { get; set; }
    }
}
