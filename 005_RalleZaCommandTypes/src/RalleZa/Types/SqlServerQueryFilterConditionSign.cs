namespace RalleZa.Types
{
    /// <summary>
    /// Comparison of a query result column with a condition value. The agent, the filter dialog and
    /// the filter form each spell the signs their own way; the spellings of one sign are aliases.
    /// </summary>
    public enum SqlServerQueryFilterConditionSign
    {
        None,
        EQUALS,
        NotEquals,
        GREATER_THAN,
        GREATER_THAN_OR_EQUALS,
        LESS_THAN,
        LESS_THAN_OR_EQUALS,
        CONTAINS,
        NotLike,
        CONTAINS_IN,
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
