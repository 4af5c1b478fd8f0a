using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerQueryFilter
    {
        [DataMember]
        public List<SqlServerQueryFilterCondition> Conditions { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int IntervalInMinutes { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriorityOnError { get; set; }

        [DataMember]
        public bool NotifyOnError { get; set; }

        [DataMember]
        public bool NotifyWhenAllFieldsMatch { get; set; }

        [DataMember]
        public string Query { get; set; }
    }
}
