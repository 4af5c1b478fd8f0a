using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Start role operation
    /// </summary>
    [DataContract(Name = "StartRoleOperation", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class StartRoleOperation
    {
        /// <summary>
        /// Operation type (StartRoleOperation)
        /// </summary>
        [DataMember(Name = "OperationType")]
        public string OperationType = "StartRoleOperation";
    }

}
