using System;
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Endpoint instance
    /// </summary>
    [DataContract(Name = "InstanceEndpoint", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class InstanceEndpoint
    {
        /// <summary>
        /// Endpoint name
        /// </summary>
        [DataMember(Name = "Name", Order = 0)]
        public String Name { get; set; }

        /// <summary>
        /// Virtual IP address
        /// </summary>
        [DataMember(Name = "Vip", Order = 1)]
        public String VirtualIPAddress { get; set; }

        /// <summary>
        /// Public access port
        /// </summary>
        [DataMember(Name = "PublicPort", Order = 2)]
        public int PublicPort { get; set; }

        /// <summary>
        /// Local VM port
        /// </summary>
        [DataMember(Name = "LocalPort", Order = 3)]
        public int LocalPort { get; set; }

        /// <summary>
        /// Channel protocol
        /// </summary>        
        [DataMember(Name = "Protocol", Order = 4)]
        public String Protocol { get; set; }
    }
}
