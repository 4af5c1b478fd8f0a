using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class PCConfigurationXmlParameters
    {
        [DataMember]
        public bool ActiveConfigurationOnly { get; set; }

        [DataMember]
        public bool IncludeAgentProxySettings { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }

        /// <summary>
        /// The export options the server sends as the request's arguments (JSON); blank arguments
        /// give null.
        /// </summary>
        public static PCConfigurationXmlParameters Deserialize(string arguments)
        {
            return string.IsNullOrWhiteSpace(arguments) ? null : JsonConvert.DeserializeObject<PCConfigurationXmlParameters>(arguments);
        }
    }
}
