using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// SNMPv3 security level of a monitored agent. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class SNMPConfigAgentSecurityLevel
    {
        public static readonly SNMPConfigAgentSecurityLevel NOAUTHNOPRIV = new SNMPConfigAgentSecurityLevel(0, "noAuthNoPriv");
        public static readonly SNMPConfigAgentSecurityLevel AUTHNOPRIV = new SNMPConfigAgentSecurityLevel(1, "authNoPriv");
        public static readonly SNMPConfigAgentSecurityLevel AUTHPRIV = new SNMPConfigAgentSecurityLevel(2, "authPriv");

        public SNMPConfigAgentSecurityLevel()
        {
        }

        private SNMPConfigAgentSecurityLevel(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<SNMPConfigAgentSecurityLevel> All
        {
            get { return new[] { NOAUTHNOPRIV, AUTHNOPRIV, AUTHPRIV }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(SNMPConfigAgentSecurityLevel left, SNMPConfigAgentSecurityLevel right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(SNMPConfigAgentSecurityLevel left, SNMPConfigAgentSecurityLevel right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            SNMPConfigAgentSecurityLevel other = obj as SNMPConfigAgentSecurityLevel;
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
