using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class LowMemoryNotification : NotificationParameters
    {
        public LowMemoryNotification()
        {
        }

        public LowMemoryNotification(ulong totalMemoryKb, ulong freeMemoryKb, int freePercentage)
        {
            TotalMemoryKb = totalMemoryKb;
            FreeMemoryKb = freeMemoryKb;
            FreePercentage = freePercentage;
        }

        [DataMember]
        public ulong TotalMemoryKb { get; set; }

        [DataMember]
        public ulong FreeMemoryKb { get; set; }

        [DataMember]
        public int FreePercentage { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public string ProcessFileName { get; set; }

        [DataMember]
        public int ProcessUsagePercentage { get; set; }
    }
}
