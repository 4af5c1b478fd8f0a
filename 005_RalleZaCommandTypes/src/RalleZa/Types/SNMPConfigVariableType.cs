using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Value type of an SNMP variable. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class SNMPConfigVariableType
    {
        public static readonly SNMPConfigVariableType UNKNOWN = new SNMPConfigVariableType(0, "Unknown");
        public static readonly SNMPConfigVariableType INTEGER = new SNMPConfigVariableType(1, "Integer");

        public SNMPConfigVariableType()
        {
        }

        private SNMPConfigVariableType(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<SNMPConfigVariableType> All
        {
            get { return new[] { UNKNOWN, INTEGER }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(SNMPConfigVariableType left, SNMPConfigVariableType right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(SNMPConfigVariableType left, SNMPConfigVariableType right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            SNMPConfigVariableType other = obj as SNMPConfigVariableType;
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
