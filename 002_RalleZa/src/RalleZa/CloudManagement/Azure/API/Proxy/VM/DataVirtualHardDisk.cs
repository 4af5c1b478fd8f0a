using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Virtual hard disk used as data disk for a virtual machine.
    /// </summary>
    [DataContract(Name = "DataVirtualHardDisk", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class DataVirtualHardDisk
    {
        /// <summary>
        /// Host caching setting for the disk (disk will be locked for writing)
        /// </summary>        
        [DataMember(Name = "HostCaching", Order = 0)]
        public DataVirtualHardDiskCacheType HostCaching { get; set; }

        /// <summary>
        /// Logical disk label
        /// </summary>        
        [DataMember(Name = "DiskLabel", Order = 1)]
        public string Label { get; set; }

        /// <summary>
        /// Logical disk name
        /// </summary>
        [DataMember(Name = "DiskName", Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Disk logical unit number
        /// </summary>        
        [DataMember(Name = "Lun", Order = 3)]
        public int LogicalUnitNumber { get; set; }

        /// <summary>
        /// Disk capacity
        /// </summary>        
        [DataMember(Name = "LogicalDiskSizeInGB", Order = 4)]
        public int Size { get; set; }

        /// <summary>
        /// Media link type
        /// </summary>        
        [DataMember(Name = "MediaLink", Order = 5)]
        public string MediaLink { get; set; }        
    }

}
