using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.HyperV
{
    [DataContract]
    public class HyperVTopology
    {
    }
}
