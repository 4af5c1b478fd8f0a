using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// SNMP protocol version of a monitored agent. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class SNMPConfigAgentVersion
    {
        public static readonly SNMPConfigAgentVersion V1 = new SNMPConfigAgentVersion(0, "v1");
        public static readonly SNMPConfigAgentVersion V2C = new SNMPConfigAgentVersion(1, "v2c");
        public static readonly SNMPConfigAgentVersion V3 = new SNMPConfigAgentVersion(2, "v3");

        public SNMPConfigAgentVersion()
        {
        }

        private SNMPConfigAgentVersion(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<SNMPConfigAgentVersion> All
        {
            get { return new[] { V1, V2C, V3 }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(SNMPConfigAgentVersion left, SNMPConfigAgentVersion right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(SNMPConfigAgentVersion left, SNMPConfigAgentVersion right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            SNMPConfigAgentVersion other = obj as SNMPConfigAgentVersion;
            return !ReferenceEquals(other, null) && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
