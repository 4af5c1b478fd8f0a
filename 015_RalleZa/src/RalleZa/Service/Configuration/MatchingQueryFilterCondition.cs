using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>A condition of a query filter that a row of the filter's query met, with the value it met it with.</summary>
    public class MatchingQueryFilterCondition
    {
        public SqlServerQueryFilterCondition Condition { get; set; }

        public string ValueFound { get; set; }
    }
}
