using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ELLEDEX.Framework.Utils.WCF
{
    /// <summary>
    /// Attaches the given message inspectors to a WCF endpoint, on the client side, the service
    /// side or both.
    /// </summary>
    public class EndpointBehavior : IEndpointBehavior
    {
        #region Private Fields

        /// <summary>
        /// The client inspectors.
        /// </summary>
        private readonly IClientMessageInspector[] clientInspectors;

        /// <summary>
        /// The server inspectors.
        /// </summary>
        private readonly IDispatchMessageInspector[] serverInspectors;

        #endregion

        #region Constructors and Destructors

        
        /// <summary>
        /// A client-only behavior; applying it on the service side throws.
        /// </summary>
        public EndpointBehavior(
            params IClientMessageInspector[] inspectors)
            : this(null, inspectors)
        {
        }

        
        /// <summary>
        /// A service-only behavior; applying it on the client side throws.
        /// </summary>
        public EndpointBehavior(
            params IDispatchMessageInspector[] inspectors)
            : this(inspectors, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointBehavior"/> class. 
        /// </summary>
        /// <param name="serverInspectors">
        /// The server inspectors for context.
        /// </param>
        /// <param name="clientInspectors">
        /// The client inspectors for context.
        /// </param>
        public EndpointBehavior(
            IDispatchMessageInspector[] serverInspectors, 
            IClientMessageInspector[] clientInspectors)
        {
            this.serverInspectors = serverInspectors;
            this.clientInspectors = clientInspectors;
        }

        #endregion

        #region Explicit Interface Methods

        /// <summary>
        /// The add binding parameters.
        /// </summary>
        /// <param name="endpoint">
        /// The in-service endpoint binding to which the application extension is being applied.
        /// </param>
        /// <param name="bindingParameters">
        /// The collection of custom binding parameters propagated through the service description.
        /// </param>
        void IEndpointBehavior.AddBindingParameters(
            ServiceEndpoint endpoint, 
            BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// The apply client behavior.
        /// </summary>
        /// <param name="endpoint">
        /// The service endpoint.
        /// </param>
        /// <param name="clientRuntime">
        /// Provides access to extend the client run-time behavior.
        /// </param>
        void IEndpointBehavior.ApplyClientBehavior(
            ServiceEndpoint endpoint, 
            ClientRuntime clientRuntime)
        {
            // With no client inspectors, attaching this behavior to a client endpoint fails when
            // the channel is built.
            if (this.clientInspectors == null || this.clientInspectors.Length == 0)
            {
                throw new NotImplementedException();
            }

            // Inspectors are added in array order, and WCF runs them in that order.
            foreach (IClientMessageInspector inspector in this.clientInspectors)
            {
                clientRuntime.MessageInspectors.Add(inspector);
            }
        }

        /// <summary>
        /// The apply dispatch behavior.
        /// </summary>
        /// <param name="endpoint">
        /// The service endpoint.
        /// </param>
        /// <param name="endpointDispatcher">
        /// Provides run-time behavior extensions for endpoints in the service.
        /// </param>
        void IEndpointBehavior.ApplyDispatchBehavior(
            ServiceEndpoint endpoint, 
            EndpointDispatcher endpointDispatcher)
        {
            // With no server inspectors, attaching this behavior to a service endpoint fails when
            // the host opens.
            if (this.serverInspectors == null || this.serverInspectors.Length == 0)
            {
                throw new NotImplementedException();
            }

            foreach (IDispatchMessageInspector inspector in this.serverInspectors)
            {
                endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
            }
        }

        /// <summary>
        /// The validate.
        /// </summary>
        /// <param name="endpoint">
        /// The endpoint.
        /// </param>
        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="service">
        /// The service.
        /// </param>
        /// <param name="behavior">
        /// The behavior.
        /// </param>
        /// <typeparam name="T">
        /// The service contract type.
        /// </typeparam>
        public static void Add<T>(ClientBase<T> service, EndpointBehavior behavior) where T : class
        {
            // The behavior must be added before the client channel is opened, since WCF applies
            // endpoint behaviors when the channel is built.
            if (service == null)
            {
                throw new ArgumentNullException("service", "Please insure the service parameter is not null.");
            }

            if (behavior == null)
            {
                throw new ArgumentNullException("behavior", "Please insure the service parameter is not null.");
            }

            // Adding the same behavior type twice to one endpoint is rejected by the behaviors
            // collection.
            service.Endpoint.Behaviors.Add(behavior);
        }

        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="service">
        /// The service.
        /// </param>
        /// <param name="behavior">
        /// The behavior.
        /// </param>
        public static void Add(ServiceEndpoint service, EndpointBehavior behavior)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service", "Please insure the service parameter is not null.");
            }

            if (behavior == null)
            {
                throw new ArgumentNullException("behavior", "Please insure the service parameter is not null.");
            }

            service.Behaviors.Add(behavior);
        }

        #endregion
    }
}
