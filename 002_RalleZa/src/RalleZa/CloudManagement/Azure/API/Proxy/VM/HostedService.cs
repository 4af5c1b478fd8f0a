using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Hosted service
    /// </summary>
    [DataContract (Name="HostedService", Namespace=Namespaces.WINDOWS_AZURE)]
    internal class HostedService
    {
        /// <summary>
        /// Url of the hosted service
        /// </summary>
        [DataMember(Name = "Url", Order = 0)]
        public string Url { get; set; }

        /// <summary>
        /// Name of the service
        /// </summary>
        [DataMember(Name = "ServiceName", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Properties of the hosted service
        /// </summary>
        [DataMember(Name="HostedServiceProperties",Order=2)]
        public HostedServiceProperties Properties { get; set; }

        /// <summary>
        /// Deployment instances
        /// </summary>
        [DataMember(Name = "Deployments", Order = 3)]        
        public Deployments Deployments { get; set; }
    }
}
