using System;

namespace RalleZa.CloudManagement.Amazon.Types
{
    public class VirtualMachineInstanceDetails : VirtualMachineInstance
    {
        public string InstanceType { get; internal set; }

        public string ImageId { get; internal set; }

        public string AvailabilityZone { get; internal set; }

        public string PrivateIPAddress { get; internal set; }

        public string PublicIPAddress { get; internal set; }

        public DateTime? LaunchTime { get; internal set; }
    }
}
