using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Comparison of a query result column with a condition value. The agent, the filter dialog and
    /// the filter form each spell the signs their own way; the spellings of one sign are aliases.
    /// </summary>
    [DataContract]
    public enum SqlServerQueryFilterConditionSign
    {
        [EnumMember]
        None,
        [EnumMember]
        EQUALS,
        [EnumMember]
        NotEquals,
        [EnumMember]
        GREATER_THAN,
        [EnumMember]
        GREATER_THAN_OR_EQUALS,
        [EnumMember]
        LESS_THAN,
        [EnumMember]
        LESS_THAN_OR_EQUALS,
        [EnumMember]
        CONTAINS,
        [EnumMember]
        NotLike,
        [EnumMember]
        CONTAINS_IN,
        [EnumMember]
        EQUALS_IN,
        Equals = EQUALS,
        EqualsTo = EQUALS,
        NotEqualsTo = NotEquals,
        GreaterThan = GREATER_THAN,
        GreaterThanEquals = GREATER_THAN_OR_EQUALS,
        GreaterThanEqualsTo = GREATER_THAN_OR_EQUALS,
        LessThan = LESS_THAN,
        LessThanEquals = LESS_THAN_OR_EQUALS,
        LessThanEqualsTo = LESS_THAN_OR_EQUALS,
        Like = CONTAINS,
        LikeTo = CONTAINS
    }
}
