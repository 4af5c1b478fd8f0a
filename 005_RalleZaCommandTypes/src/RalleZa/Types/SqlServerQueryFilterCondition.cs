using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerQueryFilterCondition
    {
        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public SqlServerQueryFilterConditionSign Sign { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
