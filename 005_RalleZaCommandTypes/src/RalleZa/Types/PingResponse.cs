using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A device the agent pings, with the name it is shown under.
    /// </summary>
    [DataContract]
    public class PingResponse
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string AliasName { get; set; }

        [DataMember]
        public bool UseAlias { get; set; }

        /// <summary>
        /// Devices are told apart by their address, without regard to case.
        /// </summary>
        public string GetKey()
        {
            return (Address ?? string.Empty).Trim().ToLowerInvariant();
        }

        /// <summary>
        /// The alias with the address, or the address alone when no alias is used.
        /// </summary>
        public string GetFullName()
        {
            return UseAlias && !string.IsNullOrWhiteSpace(AliasName) ? AliasName + " (" + Address + ")" : Address;
        }

        /// <summary>
        /// What the agent watches for on the device, as the manager's device list shows it.
        /// </summary>
        public string GetRuleText()
        {
            return "No reply from " + Address;
        }
    }
}
