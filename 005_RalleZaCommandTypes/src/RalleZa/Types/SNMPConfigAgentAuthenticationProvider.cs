using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// SNMPv3 authentication protocol of a monitored agent. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class SNMPConfigAgentAuthenticationProvider
    {
        public static readonly SNMPConfigAgentAuthenticationProvider MD5 = new SNMPConfigAgentAuthenticationProvider(0, "MD5");
        public static readonly SNMPConfigAgentAuthenticationProvider SHA = new SNMPConfigAgentAuthenticationProvider(1, "SHA");

        public SNMPConfigAgentAuthenticationProvider()
        {
        }

        private SNMPConfigAgentAuthenticationProvider(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<SNMPConfigAgentAuthenticationProvider> All
        {
            get { return new[] { MD5, SHA }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(SNMPConfigAgentAuthenticationProvider left, SNMPConfigAgentAuthenticationProvider right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(SNMPConfigAgentAuthenticationProvider left, SNMPConfigAgentAuthenticationProvider right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            SNMPConfigAgentAuthenticationProvider other = obj as SNMPConfigAgentAuthenticationProvider;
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
