/*
 * Wire enum for the CurrentUpgradeDomainState element, Before 0 or During 1, read and written by
 * name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "CurrentUpgradeDomainState")]
    enum UpgradeDomainState : int
    {
        [EnumMember]Before,
        [EnumMember]During
    }
}
