/*
 * Declares a WCF REST contract for the Azure Service Management API, in which each operation fills
 * its string arguments into a UriTemplate path relative to the endpoint's base address, and every
 * path begins with the subscription id. GET operations deserialize the response body into the
 * data-contract types of the Proxy namespaces. POST operations send their one argument that is not
 * in the template as the bare request body, and DELETE sends no body.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalleZa.CloudManagement.Azure.API.Proxy;
using RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections;
using RalleZa.CloudManagement.Azure.API.Proxy.VM;

namespace RalleZa.CloudManagement.Azure.API
{
    [ServiceContract, Obfuscation(Exclude = true, ApplyToMembers = true)]
    interface IAzureServiceManagement
    {
        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices", Method = "GET")]
        HostedServices ListHostedServices(string subscriptionId);

        /// <summary>
        /// embedDetail fills the embed-detail query value as true or false; the default of true
        /// applies only when a C# caller leaves the argument out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}?embed-detail={embedDetail}", Method = "GET")]
        HostedService GetHostedServiceProperties(string subscriptionId, string serviceName, Boolean embedDetail = true);

        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}", Method = "GET")]
        Deployment GetDeployment(string subscriptionId, string serviceName, string deploymentName);

        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roles/{roleName}", Method = "GET")]
        PersistentVMRole GetRole(string subscriptionId, string serviceName, string deploymentName, string roleName);

        /// <summary>
        /// Shutdown, Start and Restart share this URI and the POST method, so the server tells them
        /// apart only by the operation object sent as the body; here roleName fills the
        /// roleinstances segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations", Method = "POST")]
        void ShutdownRole(string subscriptionId, string serviceName, string deploymentName, string roleName, ShutdownRoleOperation operation);

        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations", Method = "POST")]
        void StartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, StartRoleOperation operation);

        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations", Method = "POST")]
        void RestartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, RestartRoleOperation operation);
        
        /// <summary>
        /// Uses the same roles path as GetRole, but with DELETE and no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roles/{roleName}", Method = "DELETE")]
        void DeleteRole(string subscriptionId, string serviceName, string deploymentName, string roleName);

        /// <summary>
        /// The bare subscription path, which returns the subscription record.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "/{subscriptionId}", Method = "GET")]
        Subscription GetSubscriptionDetails(string subscriptionId);
    }
}
