using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class VMwareTopologyMap
    {
    }
}
