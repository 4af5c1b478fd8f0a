using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Comparison of a measured value with a configured limit. The values are fixed instances; two instances with the same Id are equal, so a
    /// value read back from a saved configuration matches its fixed instance.
    /// </summary>
    [DataContract]
    public class ValueComparator
    {
        public static readonly ValueComparator EQUALS = new ValueComparator(0, "=");
        public static readonly ValueComparator GREATER_THAN = new ValueComparator(1, ">");
        public static readonly ValueComparator LESS_THAN = new ValueComparator(2, "<");

        public ValueComparator()
        {
        }

        private ValueComparator(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<ValueComparator> All
        {
            get { return new[] { EQUALS, GREATER_THAN, LESS_THAN }; }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        public static bool operator ==(ValueComparator left, ValueComparator right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(ValueComparator left, ValueComparator right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            ValueComparator other = obj as ValueComparator;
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
