/*
 * OS-disk caching values with no None member, so ReadOnly is 0 here but 1 in
 * DataVirtualHardDiskCacheType.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "HostCaching")]
    enum OSVirtualHardDiskCacheType : int
    {
        [EnumMember]ReadOnly,
        [EnumMember]ReadWrite
    }
}
