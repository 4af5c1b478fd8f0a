using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Configuration set
    /// </summary>
    [DataContract(Name = "ConfigurationSet", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class ConfigurationSet
    {
        /// <summary>
        /// Type of configurationset
        /// </summary>
        [DataMember(Name="ConfigurationSetType", Order=0)]
        public string Type { get; set; }
    }
}
