using System;
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Virtual machine input network endpoint definition.  Used to map a virutal machine port to a public facing port.
    /// </summary>
    [DataContract(Name = "InputEndpoint", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class InputEndpoint
    {
        /// <summary>
        /// Local port on the virtual machine
        /// </summary>
        [DataMember(Name = "LocalPort", Order = 0)]
        public int LocalPort { get; set; }

        /// <summary>
        /// Machine endpoint name
        /// </summary>
        [DataMember(Name = "Name", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Public facing port
        /// </summary>
        [DataMember(Name = "Port", Order = 2)]
        public int Port { get; set; }

        /// <summary>
        /// Channel protocol
        /// </summary>
        [DataMember(Name = "Protocol", Order = 3)]
        public string Protocol { get; set; }

        /// <summary>
        /// Virtual IP address
        /// </summary>
        [DataMember(Name = "Vip", Order = 4)]
        public String VirtualIPAddress { get; set; }
    }
}
