using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMOverview
    {
        [DataMember]
        public int OpenAlerts { get; set; }

        [DataMember]
        public int ErrorAlerts { get; set; }

        [DataMember]
        public int WarningAlerts { get; set; }

        [DataMember]
        public int MonitoredObjects { get; set; }
    }
}
