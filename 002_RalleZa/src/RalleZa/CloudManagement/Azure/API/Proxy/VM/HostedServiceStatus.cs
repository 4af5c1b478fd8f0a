/*
 * Wire enum for a hosted service's Status element; its six states, Creating through ResolvingDns,
 * are valued 0 to 5 and serialize by name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "Status")]
    enum HostedServiceStatus
        : int
    {
        [EnumMember]Creating,
        [EnumMember]Created,
        [EnumMember]Deleting,
        [EnumMember]Deleted,
        [EnumMember]Changing,
        [EnumMember]ResolvingDns
    }
}
