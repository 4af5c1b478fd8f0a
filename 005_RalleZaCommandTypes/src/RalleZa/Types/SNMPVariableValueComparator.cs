using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Comparison of an SNMP variable's value with a notification's value. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class SNMPVariableValueComparator
    {
        public static readonly SNMPVariableValueComparator EQUAL = new SNMPVariableValueComparator(0, "Equal");
        public static readonly SNMPVariableValueComparator NOT_EQUAL = new SNMPVariableValueComparator(1, "Not equal");
        public static readonly SNMPVariableValueComparator GREATER_THAN = new SNMPVariableValueComparator(2, "Greater than");
        public static readonly SNMPVariableValueComparator LESS_THAN = new SNMPVariableValueComparator(3, "Less than");

        public SNMPVariableValueComparator()
        {
        }

        private SNMPVariableValueComparator(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<SNMPVariableValueComparator> All
        {
            get { return new[] { EQUAL, NOT_EQUAL, GREATER_THAN, LESS_THAN }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(SNMPVariableValueComparator left, SNMPVariableValueComparator right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(SNMPVariableValueComparator left, SNMPVariableValueComparator right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            SNMPVariableValueComparator other = obj as SNMPVariableValueComparator;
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
