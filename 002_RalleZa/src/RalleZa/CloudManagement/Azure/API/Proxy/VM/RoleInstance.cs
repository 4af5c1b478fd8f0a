using System;
using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Role instance
    /// </summary>
    [DataContract(Name = "RoleInstance", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class RoleInstance
    {
        /// <summary>
        /// Assigned role name
        /// </summary>
        [DataMember(Name = "RoleName", Order = 0)]
        public String RoleName { get; set; }

        /// <summary>
        /// Role name
        /// </summary>
        [DataMember(Name = "InstanceName", Order = 1)]
        public String Name { get; set; }

        /// <summary>
        /// Instance status
        /// </summary>
        [DataMember(Name = "InstanceStatus", Order = 2)]
        public InstanceStatus Status { get; set; }

        /// <summary>
        /// Upgrade domain
        /// </summary>
        [DataMember(Name = "InstanceUpgradeDomain", Order = 3)]
        public String UpgradeDomain { get; set; }

        /// <summary>
        /// Fault domain
        /// </summary>
        [DataMember(Name = "InstanceFaultDomain", Order = 4)]
        public String FaultDomain { get; set; }

        /// <summary>
        /// Role size (e.g., ExtraSmall, Small, Medium, Large etc.)
        /// </summary>
        [DataMember(Name = "InstanceSize", Order = 5)]
        public String Size { get; set; }

        /// <summary>
        /// State details
        /// </summary>
        [DataMember(Name = "InstanceStateDetails", Order = 6)]
        public String StateDetails { get; set; }

        /// <summary>
        /// Instance IP Address
        /// </summary>
        [DataMember(Name = "IpAddress", Order = 8)]
        public String IPAddress { get; set; }

        /// <summary>
        /// Instance endpoint list
        /// </summary>
        [DataMember(Name = "InstanceEndpoints", Order = 9)]
        public InstanceEndpoints InstanceEndpoints { get; set; }

        /// <summary>
        /// Error code (if an error occurred)
        /// </summary>
        [DataMember(Name = "InstanceErrorCode", Order = 7)]
        public String ErrorCode { get; set; }

        /// <summary>
        /// The power state of the virutal machine
        /// </summary>
        [DataMember(Name = "PowerState", Order = 10)]
        public String PowerState { get; set; }

        /// <summary>
        /// Host name
        /// </summary>
        [DataMember(Name = "HostName", Order = 11)]
        public String HostName { get; set; }

        /// <summary>
        /// The unique identifier to a management certificate that allows the role instance to run typeperfmon.exe using WMI. For example, the value might be abc123.
        /// </summary>
        [DataMember(Name = "RemoteAccessCertificateThumbprint", Order = 12)]
        public String RemoteAccessCertificateThumbprint { get; set; }
    }
}
