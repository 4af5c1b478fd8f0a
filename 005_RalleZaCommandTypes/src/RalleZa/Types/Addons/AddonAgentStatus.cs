using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonAgentStatus
    {
        [DataMember]
        public int AddonTypeId { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public long Status { get; set; }

        [DataMember]
        public string StatusText { get; set; }

        [DataMember]
        public int ModuleVersion { get; set; }

        [DataMember]
        public long SettingsId { get; set; }

        [DataMember]
        public int SettingsVersion { get; set; }

        [DataMember]
        public int? GeneralSettingVersion { get; set; }

        [DataMember]
        public string InstallationId { get; set; }

        [DataMember]
        public string LicenseHash { get; set; }

        [DataMember]
        public int LicenseStatus { get; set; }

        [DataMember]
        public bool IsOverQuota { get; set; }

        /// <summary>
        /// The add-on type named by <see cref="AddonTypeId"/>, or null for an id the agent does not know.
        /// </summary>
        public AddonType GetAddonType()
        {
            return EnumType.Parse<AddonType>(AddonTypeId);
        }
    }
}
