using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class PersistedAddonStatus
    {
        [DataMember]
        public long SettingsId { get; set; }

        [DataMember]
        public int SettingsVersion { get; set; }

        [DataMember]
        public int? GeneralSettingsVersion { get; set; }

        [DataMember]
        public string LicenseHash { get; set; }

        [DataMember]
        public int LicenseStatus { get; set; }

        [DataMember]
        public string InstallationId { get; set; }
    }
}
