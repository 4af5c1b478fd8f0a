/*
 * WCF service contract with two JSON POST operations that register a machine with credentials and
 * return Request arrays.
 */
namespace RalleZa.Service
{
    using RalleZa.CommandHandlers.Communication;

    using System.ServiceModel;
    using System.ServiceModel.Web;

    #region IServer Interface

    /// <summary>
    /// The exposed contract name is IServer, not the interface name, so renaming the interface
    /// leaves clients working but changing Name breaks them.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", Name = "IServer")]
    internal interface IRegistrationService
    {
        /// <summary>
        /// WrappedRequest makes each parameter a named member of the JSON body, so renaming
        /// parameters changes the wire format.
        /// </summary>
        [OperationContract(Name = "RegisterOnline")]
        [WebInvoke(
            Method = "POST",
            BodyStyle = WebMessageBodyStyle.WrappedRequest,
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json)]
        RalleZa.Types.Request[] RegisterOnline(
            string username,
            string password,
            string computerIdentifier);
        
        /// <summary>
        /// Same shape, but sends full computer information instead of an identifier.
        /// </summary>
        [OperationContract(Name = "RegisterComputer")]
        [WebInvoke(
            Method = "POST",
            BodyStyle = WebMessageBodyStyle.WrappedRequest,
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json)]
        RalleZa.Types.Request[] RegisterComputer(
            string username,
            string password,
            RalleZa.Types.ComputerInformation computer);
    }

    #endregion IServer Interface
}
