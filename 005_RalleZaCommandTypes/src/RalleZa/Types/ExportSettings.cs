using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// What an exported configuration carries besides the profiles.
    /// </summary>
    [DataContract]
    public class ExportSettings
    {
        [DataMember]
        public bool IncludeProxySettings { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }
    }
}
