using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PerformanceCounterNotification : NotificationParameters
    {
        public PerformanceCounterNotification()
        {
        }

        public PerformanceCounterNotification(string categoryName, string counterName)
        {
            CategoryName = categoryName;
            CounterName = counterName;
        }

        public PerformanceCounterNotification(string categoryName, string instanceName, string counterName)
        {
            CategoryName = categoryName;
            InstanceName = instanceName;
            CounterName = counterName;
        }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string CounterName { get; set; }
    }
}
