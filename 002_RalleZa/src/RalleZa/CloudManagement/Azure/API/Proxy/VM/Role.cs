using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Role information
    /// </summary>
    [DataContract (Name="Role", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class Role
    {
        /// <summary>
        /// Role name
        /// </summary>
        [DataMember(Name = "RoleName", Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// OS version
        /// </summary>
        [DataMember(Name = "OperatingSystemVersion", Order = 1)]
        public string OperatingSystemVersion { get; set; }
	
    }
}
