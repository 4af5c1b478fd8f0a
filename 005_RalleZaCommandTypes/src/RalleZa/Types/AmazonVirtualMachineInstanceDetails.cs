using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonVirtualMachineInstanceDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public AmazonVirtualMachineInstanceStatus Status { get; set; }

        [DataMember]
        public string InstanceType { get; set; }

        [DataMember]
        public string ImageId { get; set; }

        [DataMember]
        public string AvailabilityZone { get; set; }

        [DataMember]
        public string PrivateIPAddress { get; set; }

        [DataMember]
        public string PublicIPAddress { get; set; }

        [DataMember]
        public DateTime? LaunchTime { get; set; }
    }
}
