using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class RebrandingSettingsParameters
    {
        [DataMember]
        public bool IconSettings { get; set; }

        [DataMember]
        public bool LogoSettings { get; set; }

        [DataMember]
        public bool SupportInfo { get; set; }
    }
}
