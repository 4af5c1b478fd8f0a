using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HddSmartNotification : NotificationParameters
    {
        public HddSmartNotification()
        {
        }

        public HddSmartNotification(string diskId, string diskName)
        {
            DiskId = diskId;
            DiskName = diskName;
        }

        [DataMember]
        public string DiskId { get; set; }

        [DataMember]
        public string DiskName { get; set; }
    }
}
