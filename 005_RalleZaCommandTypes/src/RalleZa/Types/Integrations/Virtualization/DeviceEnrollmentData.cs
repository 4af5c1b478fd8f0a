using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class DeviceEnrollmentData : ItemBasedData
    {
        [DataMember]
        public VirtualizationItemType ItemType { get; set; }
    }
}
