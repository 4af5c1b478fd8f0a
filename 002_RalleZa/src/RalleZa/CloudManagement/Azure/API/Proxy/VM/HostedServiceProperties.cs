using System;
using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Hosted service properties
    /// </summary>
    [DataContract(Name = "HostedServiceProperties", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class HostedServiceProperties
    {
        /// <summary>
        /// Deployment description
        /// </summary>
        [DataMember(Name = "Description", Order = 0)]
        public string Description { get; set; }

        /// <summary>
        /// Affinity group
        /// </summary>
        [DataMember(Name = "AffinityGroup", Order = 1)]
        public string AffinityGroup { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        [DataMember(Name = "Location", Order = 2)]
        public string Location { get; set; }

        /// <summary>
        /// Base-64 encoded label (used internally)
        /// </summary>
        [DataMember(Name = "Label", Order = 3)]
        public string Label { get; set; }

        /// <summary>
        /// Availability Unsupported, Available, Unavailable
        /// </summary>
        [DataMember(Name = "Status", Order = 4)]
        public HostedServiceStatus Status { get; set; }
        
        /// <summary>
        /// Creation date
        /// </summary>        
        [DataMember(Name = "DateCreated", Order = 5)]
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Last modification date
        /// </summary>        
        [DataMember(Name = "DateLastModified", Order = 6)]
        public DateTime DateLastModified { get; set; }

        /// <summary>
        /// Extended properties (internal - used to store helpful tags within the hosted service)
        /// </summary>
        [DataMember(Name = "ExtendedProperties", Order = 7)]
        public ExtendedProperties ExtendedProperties { get; set; }
    }
}
