/*
 * Full description of one persistent VM, extending VirtualMachineInstance with instance state,
 * size, disks and endpoints. All of it is filled by
 * AzureConnection.GetVirtualMachineInstanceDetails from one live hosted-service fetch. Setters are
 * internal, so code outside this assembly can only read the values.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalleZa.CloudManagement.Azure.Types
{
	public class VirtualMachineInstanceDetails : VirtualMachineInstance
	{
        internal VirtualMachineInstanceDetails()
        {}

        public string Size { get; internal set; }

        public string IPAddress { get; internal set; }

        public string PowerState { get; internal set; }

        public string Hostname { get; internal set; }

        public string AvailabilitySet { get; internal set; }

        /// <summary>
        /// Parsed by enum member name from the deployment's slot string.
        /// </summary>
        public DeploymentSlot DeploymentSlot { get; internal set; }

        /// <summary>
        /// Data disks only; the OS disk is held separately in OperatingSystemDisk, which stays null
        /// when the role has no OS disk.
        /// </summary>
        public List<VirtualMachineDisk> DataDisks { get; internal set; }

        public VirtualMachineDisk OperatingSystemDisk { get; internal set; }

        /// <summary>
        /// From the first network configuration set only; empty, never null, when built by
        /// AzureConnection.
        /// </summary>
        public List<InputEndpoint> InputEndpoints { get; internal set; }

        public List<InstanceEndpoint> InstanceEndpoints { get; internal set; }

        /// <summary>
        /// Each list is flattened by appending every item's ToString followed by a semicolon, so
        /// two data disks give their two texts each ending in ';'. A null OS disk prints -empty-.
        /// All three lists must be non-null or Aggregate throws, which holds for objects built by
        /// AzureConnection.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[VirtualMachineInstanceDetails]: Name={0}, Status={1}, Size={2}, IPAddress={3}, PowerState={4}, Hostname={5}, AvailabilitySet={6}, DeploymentSlot={7}, DataDisks={8}, OperatingSystemDisk={9}, InputEndpoints={10}, InstanceEndpoint={11};", 
                    Name, 
                    Status, 
                    Size, 
                    IPAddress, 
                    PowerState, 
                    Hostname, 
                    AvailabilitySet, 
                    DeploymentSlot,
                    DataDisks.Aggregate("", (current, item) => current + item + ";"),
                    (object)OperatingSystemDisk ?? "-empty-",
                    InputEndpoints.Aggregate("", (current, item) => current + item + ";"),
                    InstanceEndpoints.Aggregate("", (current, item) => current + item + ";"));
        }

	}
}
