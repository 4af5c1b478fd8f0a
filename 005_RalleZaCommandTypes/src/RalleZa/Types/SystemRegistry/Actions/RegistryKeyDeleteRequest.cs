using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.Actions
{
    [DataContract]
    public class RegistryKeyDeleteRequest : RegistryActionRequest
    {
    }
}
