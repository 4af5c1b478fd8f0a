using System;
using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Deployment
    /// </summary>
    [KnownType(typeof(PersistentVMRole))]
    [DataContract(Name = "Deployment", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class Deployment
    {
        /// <summary>
        /// Deployment name
        /// </summary>
        [DataMember(Name = "Name", Order = 0)]
        public String Name { get; set; }

        /// <summary>
        /// Deployment Slot
        /// </summary>
        [DataMember(Name = "DeploymentSlot", Order = 1)]
        public DeploymentSlot Slot { get; set; }

        /// <summary>
        /// Private deployment ID
        /// </summary>
        [DataMember(Name = "PrivateID", Order = 2)]
        public String PrivateID { get; set; }

        /// <summary>
        /// Deployment status
        /// </summary>
        [DataMember(Name = "Status", Order = 3)]
        public DeploymentStatus Status { get; set; }

        /// <summary>
        /// Base-64 encoded label
        /// </summary>
        [DataMember(Name = "Label", Order = 4)]
        public String Label { get; set; }

        /// <summary>
        /// Deployment URL
        /// </summary>
        [DataMember(Name = "Url", Order = 5)]
        public String Url { get; set; }

        /// <summary>
        /// Deployment configuration document
        /// </summary>
        [DataMember(Name = "Configuration", Order = 6)]
        public String Configuration { get; set; }

        /// <summary>
        /// Deployment update status
        /// </summary>
        [DataMember(Name = "UpgradeStatus", Order = 7)]
        public UpgradeStatus UpgradeStatus { get; set; }

        /// <summary>
        /// Deployment role instance list
        /// </summary>
        [DataMember(Name = "RoleInstanceList", Order = 8)]
        public RoleInstanceList InstanceList { get; set; }

        /// <summary>
        /// Upgrade domain count
        /// </summary>
        [DataMember(Name = "UpgradeDomainCount", Order = 9)]
        public int UpgradeDomainCount { get; set; }

        /// <summary>
        /// Role list
        /// </summary>
        [DataMember(Name = "RoleList", Order = 10)]
        public RoleList RoleList { get; set; }

        /// <summary>
        /// SDK version
        /// </summary>
        [DataMember(Name = "SdkVersion", Order = 11)]
        public String SdkVersion { get; set; }
        
        /// <summary>
        /// Locked indicates whether management operations on the deployment have been disabled
        /// </summary>
        [DataMember(Name = "Locked", Order = 13)]
        public Boolean Locked { get; set; }

        /// <summary>
        /// Rollback allowed indicates whether update and upgrade rollbacks are permitted on the deployment.        
        /// </summary>
        [DataMember(Name = "RollbackAllowed", Order = 14)]
        public Boolean RollbackAllowed { get; set; }

        /// <summary>
        /// Creation time of the deployment
        /// </summary>
        [DataMember(Name = "CreatedTime", Order = 15)]
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// Last modified time of the deployment
        /// </summary>
        [DataMember(Name = "LastModifiedTime", Order = 16)]
        public DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Extended properties storing user data
        /// </summary>
        [DataMember(Name = "ExtendedProperties", Order = 17)]
        public ExtendedProperties ExtendedProperties { get; set; }

        /// <summary>
        /// Lifecycle events affecting the virtual machine
        /// </summary>
        [DataMember(Name = "PersistentVMDowntimeInfo", Order = 18)]
        public PersistentVMDowntimeInfo PersistentVMDowntimeInfo { get; set; }

        /// <summary>
        /// Desired virtual ip's to assign to a virtual machine within this deployment
        /// </summary>
        [DataMember(Name = "VirtualIPs", Order = 19)]
        public VirtualIPs VirtualIPs { get; set; }
    }
}
