using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.BCDR
{
    [DataContract]
    public class DiscoveredBcdrDeviceInfo
    {
    }
}
