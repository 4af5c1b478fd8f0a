using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Persistent virtual machine role
    /// </summary>
    [KnownType(typeof(NetworkConfigurationSet))]
    [DataContract(Name = "PersistentVMRole", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class PersistentVMRole : Role
    {
        /// <summary>
        /// Role type
        /// </summary>
        [DataMember(Name = "RoleType", Order = 0)]
        public string Type { get; set; }

        /// <summary>
        /// Role configuration sets
        /// </summary>
        [DataMember(Name = "ConfigurationSets", Order = 1)]
        public ConfigurationSets ConfigurationSets { get; set; }

        /// <summary>
        /// Availability set name
        /// </summary>
        [DataMember(Name = "AvailabilitySetName", Order = 2)]
        public string AvailabilitySet { get; set; }

        /// <summary>
        /// Virtual hard disk list for any data disk for the virtual machine
        /// </summary>
        [DataMember(Name = "DataVirtualHardDisks", Order = 3)]
        public DataVirtualHardDisks DataVirtualHardDisks { get; set; }

        /// <summary>
        /// Virtual hard disk for the operating system
        /// </summary>
        [DataMember(Name = "OSVirtualHardDisk", Order = 4)]
        public OSVirtualHardDisk OSVirtualHardDisk { get; set; }

        /// <summary>
        /// VM size
        /// </summary>
        [DataMember (Name="RoleSize", Order=5)]
        public string Size { get; set; }
    }
}
