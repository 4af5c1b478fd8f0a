/*
 * Data contract for a VM's OS disk, whose Order values fix the XML element sequence HostCaching,
 * DiskLabel, DiskName, MediaLink, SourceImageName; an element read out of that order does not
 * reach its property. Label, Name and SourceImage map to elements with other names.
 */
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name="OSVirtualHardDisk")]
    class OSVirtualHardDisk
    {
        [DataMember(Name = "HostCaching", Order = 0)]
        public OSVirtualHardDiskCacheType HostCaching { get; set; }
        [DataMember(Name = "DiskLabel", Order = 1)]
        public string Label { get; set; }
        [DataMember(Name = "DiskName", Order = 2)]
        public string Name { get; set; }
        [DataMember(Name = "MediaLink", Order = 3)]
        public string MediaLink { get; set; }

        [DataMember(Name = "SourceImageName", Order = 4)]
        public string SourceImage { get; set; }
    }
}
