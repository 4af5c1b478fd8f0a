using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonBase
    {
    }
}
