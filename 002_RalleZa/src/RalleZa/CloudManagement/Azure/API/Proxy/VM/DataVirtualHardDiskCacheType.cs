/*
 * Host-caching values for data disks, 0 None, 1 ReadOnly and 2 ReadWrite, sent in the XML by name.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "HostCaching")]
    enum DataVirtualHardDiskCacheType : int
    {
        [EnumMember] None,
        [EnumMember] ReadOnly,
        [EnumMember] ReadWrite
    }
}
