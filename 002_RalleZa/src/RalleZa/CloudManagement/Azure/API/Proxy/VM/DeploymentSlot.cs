/*
 * Wire enum for a deployment slot, Staging 0 and Production 1, in the same order as
 * Types.DeploymentSlot.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "DeploymentSlot")]
    enum DeploymentSlot : int
    {
        [EnumMember]Staging,
        [EnumMember]Production
    }
}
