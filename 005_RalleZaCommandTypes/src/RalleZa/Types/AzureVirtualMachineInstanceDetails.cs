using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A virtual machine with its role instance, disks (by name) and deployment slot.
    /// </summary>
    [DataContract]
    public class AzureVirtualMachineInstanceDetails
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public AzureVirtualMachineInstanceStatus Status { get; set; }

        [DataMember]
        public string Size { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string PowerState { get; set; }

        [DataMember]
        public string Hostname { get; set; }

        [DataMember]
        public string AvailabilitySet { get; set; }

        [DataMember]
        public string DeploymentSlot { get; set; }

        [DataMember]
        public string OperatingSystemDisk { get; set; }

        [DataMember]
        public List<string> DataDisks { get; set; }
    }
}
