/*
 * Plugs message security into a WCF service endpoint. ApplyDispatchBehavior adds a
 * ServerMessageSecurityInspector to the dispatch runtime of each endpoint it is applied to,
 * passing it the handler and validation flag given here. The client, binding-parameter and
 * validation hooks are empty, so this behavior does nothing on a client endpoint.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Server Message Security Behavior for WCF
    /// </summary>
    public class ServerMessageSecurityBehavior : IEndpointBehavior
    {
        #region Private Declarations

        private readonly IServerMessageSecurityHandler _handler;
        /// <summary>
        /// Unlike the client behavior, the validation flag is set by the caller and passed through
        /// to every inspector created.
        /// </summary>
        private readonly bool _enableValidations;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize new server message security behavior
        /// </summary>
        /// <param name="handler">message handler</param>
        /// <param name="enableValidations"></param>
        public ServerMessageSecurityBehavior(IServerMessageSecurityHandler handler, bool enableValidations)
        {
            // Rejected here so a missing handler fails when the behavior is built rather than when
            // the service opens.
            if (handler == null)
                throw new ArgumentNullException("handler", "Handler cannot be null");

            _handler = handler;
            _enableValidations = enableValidations;
        }

        #endregion

        #region Public Methods

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // A new inspector is added each time WCF applies the behavior, and all of them share
            // the same handler instance.
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new ServerMessageSecurityInspector(_handler, _enableValidations));
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }
        #endregion
    }
}
