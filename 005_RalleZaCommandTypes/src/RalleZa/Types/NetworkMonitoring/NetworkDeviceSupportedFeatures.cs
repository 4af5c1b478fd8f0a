using System.Linq;
using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkDeviceSupportedFeatures
    {
        [DataMember]
        public bool CustomFields { get; set; }

        [DataMember]
        public bool ExternalIP { get; set; }

        [DataMember]
        public bool InternalIP { get; set; }

        [DataMember]
        public bool MaintenanceMode { get; set; }

        [DataMember]
        public bool Notes { get; set; }

        [DataMember]
        public bool OverQuota { get; set; }

        [DataMember]
        public bool PingRoundtripTime { get; set; }

        [DataMember]
        public bool Ports { get; set; }

        [DataMember]
        public bool SNMP { get; set; }

        [DataMember]
        public bool SSHTerminal { get; set; }

        [DataMember]
        public bool SnmpAlerts { get; set; }

        [DataMember]
        public bool Tags { get; set; }

        /// <summary>
        /// The names of the supported features, comma-separated (the form the server reads), e.g.
        /// "Ports,SNMP".
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", GetType().GetProperties()
                .Where(property => property.PropertyType == typeof(bool) && (bool)property.GetValue(this))
                .Select(property => property.Name));
        }
    }
}
