using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Shutdown role operation
    /// </summary>
    [DataContract(Name = "ShutdownRoleOperation", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class ShutdownRoleOperation
    {
        /// <summary>
        /// Operation type (ShutdownRoleOperation)
        /// </summary>
        [DataMember(Name = "OperationType")]
        public string OperationType = "ShutdownRoleOperation";
    }
}
