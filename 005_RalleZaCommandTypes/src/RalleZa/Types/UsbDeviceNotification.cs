using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class UsbDeviceNotification : NotificationParameters
    {
        public UsbDeviceNotification()
        {
        }

        public UsbDeviceNotification(string caption, string volumeName, string serial)
        {
            Caption = caption;
            VolumeName = volumeName;
            Serial = serial;
        }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public string VolumeName { get; set; }

        [DataMember]
        public string Serial { get; set; }
    }
}
