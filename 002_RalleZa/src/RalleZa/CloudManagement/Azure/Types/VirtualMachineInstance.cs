using System;

namespace RalleZa.CloudManagement.Azure.Types
{
    /// <summary>
    /// VirtualMachineInstance - Virtual machine instance info (nested within <seealso cref="VirtualMachineInstances"/> object
    /// </summary>
    public class VirtualMachineInstance : IEquatable<VirtualMachineInstance>
    {
        /// <summary>
        /// VirtualMachineInstance constructor
        /// </summary>
        internal VirtualMachineInstance()
        {
        }

        /// <summary>
        /// Hosted service name for this virtual machine
        /// </summary>
        internal string HostedServiceName { get; set; }

        /// <summary>
        /// Deployment name for the virtual machine
        /// </summary>
        internal string DeploymentName { get; set; }

        /// <summary>
        /// Virtual machine name
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Virtual machine status
        /// </summary>
        public VirtualMachineInstanceStatus Status { get; internal set; }
        
        #region IEquatable<VirtualMachineInstance> Members

        /// <summary>
        /// IEquatable Equals implementation
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(VirtualMachineInstance other)
        {            
            // Status is part of the comparison, so the same machine before and after a state
            // change is not equal. String fields compare by ordinal value. A null other gives
            // false.
            return (other != null) &&
                   (Name == other.Name) &&
                   (Status == other.Status) &&
                   (HostedServiceName == other.HostedServiceName) &&
                   (DeploymentName == other.DeploymentName);
        }

        #endregion

        /// <summary>
        /// String representation of an object instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only Name and Status are printed, so two instances that differ by hosted service or
            // deployment can print the same text.
            return string.Format("[VirtualMachineInstance]: Name={0}, Status={1};",Name,Status);
        }

    }
}
