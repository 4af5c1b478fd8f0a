using System;
using System.Runtime.Serialization;
using RalleZa.CloudManagement.Azure.API;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Virtual IP
    /// </summary>
    [DataContract(Name = "VirtualIP", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class VirtualIP
    {
        /// <summary>
        /// Virtual IP Address
        /// </summary>        
        [DataMember(Name = "Address", Order = 0)]
        public String Address { get; set; }
    }
}
