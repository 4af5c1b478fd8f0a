using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Restart role operation
    /// </summary>
    [DataContract(Name = "RestartRoleOperation", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class RestartRoleOperation
    {
        /// <summary>
        /// Operation type (RestartRoleOperation)
        /// </summary>
        [DataMember(Name = "OperationType")]
        public string OperationType = "RestartRoleOperation";
    }
}
