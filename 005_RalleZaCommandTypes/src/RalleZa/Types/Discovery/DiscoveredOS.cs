using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveredOS
    {
    }
}
