using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class LowHDDSpaceNotification : NotificationParameters
    {
        public LowHDDSpaceNotification()
        {
        }

        public LowHDDSpaceNotification(string driveId, string driveName, long totalSizeBytes, int freePercentage, int freeSizeMB)
        {
            DriveId = driveId;
            DriveName = driveName;
            TotalSizeBytes = totalSizeBytes;
            FreePercentage = freePercentage;
            FreeSizeMB = freeSizeMB;
        }

        [DataMember]
        public string DriveId { get; set; }

        [DataMember]
        public string DriveName { get; set; }

        [DataMember]
        public long TotalSizeBytes { get; set; }

        [DataMember]
        public int FreePercentage { get; set; }

        [DataMember]
        public int FreeSizeMB { get; set; }
    }
}
