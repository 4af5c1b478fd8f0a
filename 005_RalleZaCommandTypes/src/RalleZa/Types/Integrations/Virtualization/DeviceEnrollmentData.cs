using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class DeviceEnrollmentData : ItemBasedData
    {
    }
}
