using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Reflection;
using RalleZa.CloudManagement.Azure.API.Proxy.VM;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;
using RalleZa.CloudManagement.Azure.Types;
using Subscription=RalleZa.CloudManagement.Azure.API.Proxy.Subscription;

namespace RalleZa.CloudManagement.Azure.API
{
    /// <summary>
    /// Client API access layer
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class AzureServiceManagementClient : ClientBase<IAzureServiceManagement>, IAzureServiceManagement
    {
        /// <summary>
        /// AzureServiceManagementClient constructor
        /// </summary>
        /// <param name="binding"></param>
        /// <param name="remoteAddress"></param>
        /// <param name="clientCertificate"></param>
        public AzureServiceManagementClient(Binding binding, EndpointAddress remoteAddress, X509Certificate2 clientCertificate)
            : base(binding, remoteAddress)
        {
            // The certificate must be in ClientCredentials before the first Channel access opens
            // the channel. WCF does not accept credential changes on an opened channel.
            if (ClientCredentials != null) ClientCredentials.ClientCertificate.Certificate = clientCertificate;
            // WebHttpBehavior sends the contract's operations as plain REST HTTP requests instead
            // of SOAP envelopes.
            Endpoint.Behaviors.Add(new WebHttpBehavior());
            // This adds the API version header to every outgoing request. Like the certificate,
            // behaviors must be added before the channel is created, or they have no effect.
            Endpoint.Behaviors.Add(new VersionHeaderBehavior());            
        }

        /// <summary>
        /// Get a collection of <seealso cref="HostedService"/> objects for the Subscription
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <returns></returns>
        public HostedServices ListHostedServices(string subscriptionId)
        {
            try
            {
                // Channel is created and opened on first access. The first call therefore picks up
                // the certificate and behaviors set in the constructor.
                return Channel.ListHostedServices(subscriptionId);
            }
            catch (Exception ex)
            {
                // Every method wraps any failure, faults and timeouts included, in
                // AzureCommunicationException, so callers handle one exception type. The operation
                // name is prefixed to the message and the original is kept as InnerException.
                // Example: a timeout here surfaces as "ListHostedServices - " followed by the
                // original message.
                throw new AzureCommunicationException("ListHostedServices - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Get a <see cref="HostedService"/> object for a specific service within a Subscription
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="embedDetail"></param>
        /// <returns></returns>
        public HostedService GetHostedServiceProperties(string subscriptionId, string serviceName, bool embedDetail=true)
        {
            try
            {
                // embedDetail is true unless the caller passes false.
                return Channel.GetHostedServiceProperties(subscriptionId, serviceName, embedDetail);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("GetHostedServiceProperties - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Get a <see cref="Deployment"/> object by SubscriptionId, ServiceName and DeploymentName
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <returns></returns>
        public Deployment GetDeployment(string subscriptionId, string serviceName, string deploymentName)
        {
            try
            {
                return Channel.GetDeployment(subscriptionId, serviceName, deploymentName);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("GetDeployment - " + ex.Message, ex);
            }
        }

        
        /// <summary>
        /// Gets a <see cref="PersistentVMRole"/> object for a specific virtual machine <paramref name="roleName"/> by <paramref name="subscriptionId"/>, <paramref name="serviceName"/>, and <paramref name="deploymentName"/>.
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <param name="roleName"></param>
        /// <returns></returns>
        public PersistentVMRole GetRole(string subscriptionId, string serviceName, string deploymentName, string roleName)
        {
            try
            {
                return Channel.GetRole(subscriptionId, serviceName, deploymentName, roleName);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("GetRole - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Shutdown the Virtual machine <paramref name="roleName"/> in the <paramref name="deploymentName"/> deployment, within the <paramref name="serviceName"/> hosted service and the <paramref name="subscriptionId"/> account.
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <param name="roleName"></param>
        /// <param name="operation"></param>
        public void ShutdownRole(string subscriptionId, string serviceName, string deploymentName, string roleName, ShutdownRoleOperation operation)
        {
            try
            {
                Channel.ShutdownRole(subscriptionId, serviceName, deploymentName, roleName, operation);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("ShutdownRole - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Start the Virtual machine <paramref name="roleName"/> in the <paramref name="deploymentName"/> deployment, within the <paramref name="serviceName"/> hosted service and the <paramref name="subscriptionId"/> account.
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <param name="roleName"></param>
        /// <param name="operation"></param>
        public void StartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, StartRoleOperation operation)
        {
            try
            {
                Channel.StartRole(subscriptionId, serviceName, deploymentName, roleName, operation);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("StartRole - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Restart the Virtual machine <paramref name="roleName"/> in the <paramref name="deploymentName"/> deployment, within the <paramref name="serviceName"/> hosted service and the <paramref name="subscriptionId"/> account.
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <param name="roleName"></param>
        /// <param name="operation"></param>
        public void RestartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, RestartRoleOperation operation)
        {
            try
            {
                Channel.RestartRole(subscriptionId, serviceName, deploymentName, roleName, new RestartRoleOperation());
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("RestartRole - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Delete the Virtual machine <paramref name="roleName"/> in the <paramref name="deploymentName"/> deployment, within the <paramref name="serviceName"/> hosted service and the <paramref name="subscriptionId"/> account.
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <param name="serviceName"></param>
        /// <param name="deploymentName"></param>
        /// <param name="roleName"></param>
        public void DeleteRole(string subscriptionId, string serviceName, string deploymentName, string roleName)
        {
            try
            {
                Channel.DeleteRole(subscriptionId, serviceName, deploymentName, roleName);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("DeleteRole - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Get the <see cref="Subscription"/> <paramref name="subscriptionId"/> info for an account
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <returns></returns>
        public Subscription GetSubscriptionDetails(string subscriptionId)
        {
            try
            {
                return Channel.GetSubscriptionDetails(subscriptionId);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("GetSubscriptionDetails - " + ex.Message, ex);
            }
        }
    }

    /// <summary>
    /// AzureServiceManagement versioning header behavior
    /// </summary>
    internal class VersionHeaderBehavior : IEndpointBehavior
    {
        #region IEndpointBehavior

        /// <summary>
        /// Validate method stub
        /// </summary>
        /// <param name="endpoint"></param>
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// Add parameters stub
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="bindingParameters"></param>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// ApplyDispatchBehavior implementation stub
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="endpointDispatcher"></param>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        /// <summary>
        /// Client versioning behavior implementation
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="clientRuntime"></param>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Each client runtime gets its own inspector, whose BeforeSendRequest runs for every
            // message sent through this endpoint.
            var inspector = new VersionHeaderMessageInspector();
            clientRuntime.MessageInspectors.Add(inspector);
        }

        #endregion
    }

    /// <summary>
    /// Version Message inspector
    /// </summary>
    internal class VersionHeaderMessageInspector : IClientMessageInspector
    {
        /// <summary>
        /// The management service reads this header to select the API version.
        /// </summary>
        private const string SERVICE_VERSION_HEADER = "x-ms-version";

        /// <summary>
        /// This version is sent when a request carries none. Response shapes can differ between
        /// versions, so the DataContract types must match the version named here.
        /// </summary>
        private const string SERVICE_VERSION_VALUE = "2012-08-01";
        
        #region IClientMessageInspector

        /// <summary>
        /// Inspect the request message and add the version header
        /// </summary>
        /// <param name="request"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequestMessage;
            object httpRequestMessageObject;
            
            // Note that the values are only added if they are not already set. This enables the properties set in this message inspector to be overridden on a per-request/per-channel basis
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessageObject))
            {
                // If an entry of another type sits under this name, the cast gives null and the
                // request goes out without the version header.
                httpRequestMessage = httpRequestMessageObject as HttpRequestMessageProperty;
                if (httpRequestMessage != null)
                    if (string.IsNullOrEmpty(httpRequestMessage.Headers[SERVICE_VERSION_HEADER]))
                        httpRequestMessage.Headers[SERVICE_VERSION_HEADER] = SERVICE_VERSION_VALUE;
            }
            else
            {
                // With no HTTP property yet, a new one is created carrying only the version
                // header. It must be registered under HttpRequestMessageProperty.Name, the key the
                // HTTP transport reads.
                httpRequestMessage = new HttpRequestMessageProperty();
                httpRequestMessage.Headers.Add(SERVICE_VERSION_HEADER, SERVICE_VERSION_VALUE);
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
            }

            // No correlation state is needed. AfterReceiveReply receives this null and does
            // nothing.
            return null;
        }

        /// <summary>
        /// AfterReceiveReply implementation stub
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="correlationState"></param>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        #endregion
    }
}
