/*
 * Plugs message security into a WCF client endpoint. ApplyClientBehavior is the only method that
 * acts: it adds a ClientMessageSecurityInspector to the client runtime. That inspector encrypts
 * each outgoing request, adds the token headers and decrypts each reply, using the handler given
 * here. The validation, binding-parameter and dispatch hooks are left empty, so adding this
 * behavior to a service endpoint has no effect there.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Framework.Utils.Security
{
    /// <summary>
    /// Client Message Security Behavior for WCF
    /// </summary>
    public class ClientMessageSecurityBehavior : IEndpointBehavior
    {
        #region Private Declarations

        private readonly IClientMessageSecurityHandler _handler;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize new client message security behavior
        /// </summary>
        /// <param name="handler">message handler</param>
        public ClientMessageSecurityBehavior(IClientMessageSecurityHandler handler)
        {
            // The handler is checked once here because every inspector this behavior creates
            // shares the same instance.
            if (handler == null)
                throw new ArgumentNullException("handler", "Handler cannot be null");

            _handler = handler;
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
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set up client behavior
        /// </summary>
        /// <param name="endpoint">service endpoint</param>
        /// <param name="clientRuntime">client runtime</param>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The inspector is built with its default enableValidation of false, so outgoing
            // encryption runs without validation.
            clientRuntime.MessageInspectors.Add(new ClientMessageSecurityInspector(_handler));
        }

        #endregion
    }
}
