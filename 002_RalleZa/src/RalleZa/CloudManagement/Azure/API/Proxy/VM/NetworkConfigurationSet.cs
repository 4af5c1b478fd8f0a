using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Network configuration set
    /// </summary>
    [DataContract(Name = "NetworkConfigurationSet", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class NetworkConfigurationSet : ConfigurationSet
    {
        /// <summary>
        /// Input endpoint list
        /// </summary>
        [DataMember(Name = "InputEndpoints", Order = 0)]
        public InputEndpoints InputEndpoints { get; set; }

        /// <summary>
        /// Subnet name list
        /// </summary>
        [DataMember(Name = "SubnetNames", Order = 1)]
        public SubnetNames SubnetNames { get; set; }
        
    }
}
