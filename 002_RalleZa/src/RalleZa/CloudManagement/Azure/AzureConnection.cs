/*
 * Wraps the Azure Service Management API for one subscription and maps the proxy results for
 * hosted services, deployments, roles and instances into the library's own Types objects. Every
 * remote request uses a new WCF client built by GetConnection over a certificate-secured HTTPS
 * binding. Results are memoized in a per-connection CacheStore: each read method returns the
 * cached item while it is unexpired, and otherwise refetches and then either creates the cache
 * entry or updates the existing one in place. The cached list of persistent VM instances works as
 * a shared index. GetOverview counts it, and the detail and command methods look up a machine's
 * hosted service and deployment in it by name. The detail lookup sets that list to null when the
 * deployment, instance or role it points at has vanished, so the next call rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using RalleZa.CloudManagement.Azure.API;
using RalleZa.CloudManagement.Azure.API.Proxy;
using RalleZa.CloudManagement.Azure.API.Proxy.VM;
using RalleZa.CloudManagement.Azure.Types;
using RalleZa.CloudManagement.Azure.Types.Cache;
using RalleZa.CloudManagement.Azure.Utils;

namespace RalleZa.CloudManagement.Azure
{
    public class AzureConnection 
    {
        /// <summary>
        /// Default management endpoint, used by GetConnection only when Settings.ServiceUrl is
        /// null.
        /// </summary>
        private const string SERVICE_URL = "https://management.core.windows.net";

        /// <summary>
        /// Created once with the connection and shared by every method below; holds the overview,
        /// the VM list, the subscription details and a list of per-VM detail entries.
        /// </summary>
        private readonly CacheStore cacheStore = new CacheStore();

        public AzureConnection(AzureSettings settings)
        {
            Settings = settings;
        }

        /// <summary>
        /// Read on each remote call (SubscriptionID, ServiceUrl, ClientCertificate), so replacing
        /// it affects the next request, while entries already cached are still returned until they
        /// expire.
        /// </summary>
        public AzureSettings Settings { get; set; }

        /// <summary>
        /// Builds a subscription summary whose VM count comes from ListVirtualMachineInstances, so
        /// a warm VM list cache is reused without a request. A failure while listing does not
        /// propagate; the error overview is cached and returned like a success until it expires.
        /// </summary>
        public Overview GetOverview()
        {
            //verifies if the client already has a valid cached value.
            var loadedValue = cacheStore.OverviewCache;
            if (loadedValue != null && !loadedValue.IsExpired())
                return loadedValue.Item;

            var overview = new Overview { SubscriptionId = Settings.SubscriptionID };
            try
            {
                // Counts persistent VM instances across all hosted services, e.g. two VMs in one
                // service and one in another give 3.
                overview.VirtualMachines = ListVirtualMachineInstances().Instances.Count;
            }
            catch (Exception e)
            {
                // VirtualMachines stays null here, so callers must check IsError rather than rely
                // on an exception.
                overview.IsError = true;
                overview.ErrorDescription = e.Message;
            }
            //update cache value
            if (loadedValue == null)
                cacheStore.OverviewCache = new Cache<Overview>(overview);
            else
                loadedValue.Update(overview);
            return overview;
        }

        /// <summary>
        /// Lists the available virtual machines that are created in a specific subscription.
        /// For the sake of ease, will only search in hosted services. This is done to preserve
        /// time and reduce complexity.
        /// </summary>
        /// <returns>All the virtual machines found in the subscription</returns>
        public VirtualMachineInstances ListVirtualMachineInstances()
        {
            //verifies if the client already has a valid cached value.
            var loadedValue = cacheStore.VirtualMachinesCache;
            if (loadedValue != null && !loadedValue.IsExpired())
                return loadedValue.Item;

            // Filled by walking every hosted service, then every deployment, then every role
            // instance, keeping only persistent VM roles.
            var virtualMachines = new List<VirtualMachineInstance>();
            // The client is disposed when the walk ends, including when a request or a status
            // parse throws partway, in which case nothing is cached.
            using (var client = GetConnection())
            {
                // The service list is used only for names; each service is fetched again to obtain
                // its deployments, roles and instances, which costs one extra request per hosted
                // service.
                foreach (var service in client.ListHostedServices(Settings.SubscriptionID))
                {
                    var fullService = client.GetHostedServiceProperties(Settings.SubscriptionID, service.Name, true);
                    // Services with no properties or no deployments are skipped rather than
                    // failing the whole listing.
                    if (fullService == null || fullService.Deployments == null)
                        continue;

                    foreach (var deployment in fullService.Deployments)
                    {
                        if (deployment.InstanceList == null)
                            continue;

                        foreach (var instance in deployment.InstanceList)
                        {
                            //we need to find out the RoleType for this RoleInstance. We do this by look for a Role with the same name
                            var role = deployment.RoleList.FirstOrDefault(r => r.Name == instance.RoleName);
                            // Instances are tied to their role by name; an instance with no role
                            // of the same name in RoleList is skipped.
                            if (role == null)
                                continue;

                            //we are interested only in persistent roles
                            if (!(role is PersistentVMRole))
                                continue;

                            //assembles the result object that will be sent to the client app
                            var persistentVmRole = (PersistentVMRole)role;
                            // Only name, status, deployment name and hosted service name are kept;
                            // the two names are what the detail and command methods later use to
                            // address the VM.
                            var vmInstance = new VirtualMachineInstance();
                            vmInstance.Name = persistentVmRole.Name;
                            // Status text is parsed by enum member name; a value with no matching
                            // VirtualMachineInstanceStatus member makes Enum.Parse throw
                            // ArgumentException, which aborts the whole listing.
                            vmInstance.Status = EnumConverter<VirtualMachineInstanceStatus>.Convert(instance.Status);
                            vmInstance.DeploymentName = deployment.Name;
                            vmInstance.HostedServiceName = service.Name;
                            virtualMachines.Add(vmInstance);
                        }
                    }
                }
            }
            // An existing but expired cache entry is updated in place instead of being replaced.
            var vms = new VirtualMachineInstances(virtualMachines);
            if (loadedValue == null)
                cacheStore.VirtualMachinesCache = new Cache<VirtualMachineInstances>(vms);
            else
                loadedValue.Update(vms);

            return vms;
        }

        /// <summary>
        /// When instanceId is given, it replaces the configured SubscriptionID in the remote call.
        /// </summary>
        public SubscriptionDetails GetSubscriptionDetails(string instanceId = null)
        {
            //verifies if the client already has a valid cached value.
            var loadedValue = cacheStore.SubscriptionDetailsCache;
            if (loadedValue != null && !loadedValue.IsExpired())
                return loadedValue.Item;

            using (var client = GetConnection())
            {
                var data = client.GetSubscriptionDetails(instanceId ?? Settings.SubscriptionID);
                var subscriptionDetails = new SubscriptionDetails();
                subscriptionDetails.Id = data.ID;
                subscriptionDetails.Name = data.Name;
                // Parsed by enum member name into Types.SubscriptionStatus, with the same throw on
                // an unknown name as the VM status.
                subscriptionDetails.Status = EnumConverter<Types.SubscriptionStatus>.Convert(data.Status);
                subscriptionDetails.AccountAdminEmail = data.AccountAdminEmail;
                subscriptionDetails.ServiceAdminEmail = data.ServiceAdminEmail;
                // Quota limits and current usage are copied field by field; e.g. MaxCoreCount 20
                // with CurrentCoreCount 8 leaves 12 cores free.
                subscriptionDetails.MaxCoreCount = data.MaxCoreCount;
                subscriptionDetails.MaxStorageAccounts = data.MaxStorageAccounts;
                subscriptionDetails.MaxHostedServices = data.MaxHostedServices;
                subscriptionDetails.CurrentCoreCount = data.CurrentCoreCount;
                subscriptionDetails.CurrentStorageAccounts = data.CurrentStorageAccounts;
                subscriptionDetails.CurrentHostedServices = data.CurrentHostedServices;

                //update cache value
                if (loadedValue == null)
                    cacheStore.SubscriptionDetailsCache = new Cache<SubscriptionDetails>(subscriptionDetails);
                else
                    loadedValue.Update(subscriptionDetails);

                return subscriptionDetails;
            }
        }

        #region Virtual Machine Methods

        /// <summary>
        /// Resolves the VM by name in stages: first the per-VM detail cache, then the VM list cache
        /// to learn its hosted service and deployment, and finally one live hosted-service fetch
        /// for the full role and instance data.
        /// </summary>
        public VirtualMachineInstanceDetails GetVirtualMachineInstanceDetails(string virtualMachineName)
        {
            bool alreadyListedMachines = false;
            // Detail entries are matched on the VM name stored in each cached item; an expired
            // match is kept in cachedValue so it can be updated in place at the end.
            var cachedValue = cacheStore.VirtualMachineInstanceDetailsCacheList.FirstOrDefault(vm => vm.Item.Name == virtualMachineName);
            if (cachedValue != null && !cachedValue.IsExpired())
            {
                return cachedValue.Item;
            }

            VirtualMachineInstance cachedVM;
            // At most two passes: on an empty list or a missing name it calls
            // ListVirtualMachineInstances once, which serves the cached list while it is
            // unexpired, and retries; a second miss throws.
            while (true)
            {
                if (cacheStore.VirtualMachinesCache == null || cacheStore.VirtualMachinesCache.Item == null ||
                    cacheStore.VirtualMachinesCache.Item.Instances == null || cacheStore.VirtualMachinesCache.Item.Instances.Count == 0)
                {
                    if (alreadyListedMachines)
                        throw new Exception(string.Format("GetVirtualMachineDetails - Virtual Machine {0} cannot be found.", virtualMachineName));
                    ListVirtualMachineInstances();
                    alreadyListedMachines = true;
                }
                else
                {
                    cachedVM = cacheStore.VirtualMachinesCache.Item.Instances.FirstOrDefault(vm => vm.Name == virtualMachineName);
                    if (cachedVM != null)
                        break;
                    
                    if (alreadyListedMachines)
                        throw new Exception(string.Format("GetVirtualMachineDetails - Virtual Machine {0} cannot be found.", virtualMachineName));
                    ListVirtualMachineInstances();
                    alreadyListedMachines = true;
                }
            } 

            using (var client = GetConnection())
            {
                // Live fetch of the VM's hosted service using the service name recorded when the
                // list was built.
                var hostedService = client.GetHostedServiceProperties(Settings.SubscriptionID, cachedVM.HostedServiceName, true);
                if (hostedService == null)
                    throw new Exception(string.Format("GetVirtualMachineDetails - Azure did not find virtual machine {0}.", virtualMachineName));

                // Each stale-reference case below sets VirtualMachinesCache to null before
                // throwing, so the next call relists instead of reusing names that no longer
                // resolve.
                var deployment = hostedService.Deployments.FirstOrDefault(d => d.Name == cachedVM.DeploymentName);
                if (deployment == null)
                {
                    cacheStore.VirtualMachinesCache = null;
                    throw new Exception(string.Format("GetVirtualMachineDetails - Virtual Machine {0} has changed deployment since last cache.", virtualMachineName));
                }

                var roleInstance = deployment.InstanceList.FirstOrDefault(i => i.RoleName == virtualMachineName);
                if (roleInstance == null)
                {
                    cacheStore.VirtualMachinesCache = null;
                    throw new Exception(string.Format("GetVirtualMachineDetails - Instance {0} doesn't exist anymore.", virtualMachineName));
                }

                // The role is looked up by the VM name, because ListVirtualMachineInstances named
                // each list entry after its role.
                var role = deployment.RoleList.FirstOrDefault(r => r.Name == virtualMachineName);
                if (role == null)
                {
                    cacheStore.VirtualMachinesCache = null;
                    throw new Exception(string.Format("GetVirtualMachineDetails - Role {0} doesn't exist anymore.", virtualMachineName));
                }

                // A role with this name that is not a persistent VM throws without clearing the
                // list cache.
                if (!(role is PersistentVMRole))
                    throw new Exception(string.Format("GetVirtualMachineDetails - Got an invalid persistent vm role {0}.", virtualMachineName)); 

                var persistentRole = (PersistentVMRole) role;
                var vmDetails = new VirtualMachineInstanceDetails();
                //role instance
                vmDetails.Name = persistentRole.Name;
                vmDetails.Status = EnumConverter<VirtualMachineInstanceStatus>.Convert(roleInstance.Status);
                vmDetails.Size = roleInstance.Size;
                vmDetails.IPAddress = roleInstance.IPAddress;
                vmDetails.PowerState = roleInstance.PowerState;
                vmDetails.Hostname = roleInstance.HostName;
                //persistentVmRole
                vmDetails.AvailabilitySet = persistentRole.AvailabilitySet;
                // Disk labels arrive Base64-encoded and are decoded to UTF-8 text. Only the OS
                // disk gets a source image. Each disk's AttachedTo points at the VM list entry,
                // not at the details object being built.
                vmDetails.DataDisks = persistentRole.DataVirtualHardDisks.Select(x => new VirtualMachineDisk(x.Name, cachedVM, DecodeBase64(x.Label), null)).ToList();
                if (persistentRole.OSVirtualHardDisk != null)
                    vmDetails.OperatingSystemDisk = new VirtualMachineDisk(persistentRole.OSVirtualHardDisk.Name, cachedVM, DecodeBase64(persistentRole.OSVirtualHardDisk.Label), persistentRole.OSVirtualHardDisk.SourceImage);
                //deployment
                vmDetails.DeploymentSlot = EnumConverter<Types.DeploymentSlot>.Convert(deployment.Slot);
                //configuration sets with NetworkConfigurationSet type
                var network = persistentRole.ConfigurationSets.OfType<NetworkConfigurationSet>().FirstOrDefault();
                // Both endpoint lists are always created, empty when there is no network
                // configuration set or no endpoints, so ToString can aggregate them.
                vmDetails.InputEndpoints = new List<Types.InputEndpoint>();
                // Only the first NetworkConfigurationSet's input endpoints are copied.
                if (network != null && network.InputEndpoints != null && network.InputEndpoints.Count > 0)
                    foreach (var input in network.InputEndpoints)
                        vmDetails.InputEndpoints.Add(new Types.InputEndpoint(input.LocalPort, input.Name, input.Port, input.Protocol, input.VirtualIPAddress));
                vmDetails.InstanceEndpoints = new List<Types.InstanceEndpoint>();
                if (roleInstance.InstanceEndpoints != null && roleInstance.InstanceEndpoints.Count > 0)
                    foreach (var instance in roleInstance.InstanceEndpoints)
                        vmDetails.InstanceEndpoints.Add(new Types.InstanceEndpoint(instance.Name, instance.VirtualIPAddress, instance.PublicPort, instance.LocalPort, instance.Protocol));

                // A new detail entry is appended only on a cache miss; an expired hit is refreshed
                // in place.
                if (cachedValue == null)
                    cacheStore.VirtualMachineInstanceDetailsCacheList.Add(new Cache<VirtualMachineInstanceDetails>(vmDetails));
                else
                    cachedValue.Update(vmDetails);
                return vmDetails;
            }
        }

        /// <summary>
        /// Sends start, shutdown, restart or delete for the named VM, addressed by the hosted
        /// service, deployment and role name recorded in the VM list cache. If the name is unknown,
        /// it relists at most once and then throws. No cache entry is cleared afterwards, so cached
        /// status can differ from the new state until it expires.
        /// </summary>
        public void ExecuteVirtualMachineCommand(VirtualMachineInstanceCommand command, string virtualMachineName)
        {
            bool alreadyListedMachines = false;
            while (true)
            {
                var cachedVM = LookupVirtualMachineInCache(virtualMachineName);
                if (cachedVM != null)
                    break;

                if (alreadyListedMachines)
                    throw new Exception(string.Format("ExecuteVirtualMachineCommand - Virtual Machine {0} cannot be found.", virtualMachineName));
                ListVirtualMachineInstances();
                alreadyListedMachines = true;
            } 
            // The loop's variable is scoped to its body, so the lookup is repeated here; the loop
            // only exits after a successful lookup, so this is non-null.
            var cached = LookupVirtualMachineInCache(virtualMachineName);

            using (var client = GetConnection())
            {
                // A command value outside the four cases matches no branch, and no request is
                // sent.
                switch (command)
                {
                    case VirtualMachineInstanceCommand.START:
                        client.StartRole(Settings.SubscriptionID, cached.HostedServiceName, cached.DeploymentName, cached.Name, new StartRoleOperation());
                        break;
                    case VirtualMachineInstanceCommand.SHUTDOWN:
                        client.ShutdownRole(Settings.SubscriptionID, cached.HostedServiceName, cached.DeploymentName, cached.Name, new ShutdownRoleOperation());
                        break;
                    case VirtualMachineInstanceCommand.RESTART:
                        client.RestartRole(Settings.SubscriptionID, cached.HostedServiceName, cached.DeploymentName, cached.Name, new RestartRoleOperation());
                        break;
                    case VirtualMachineInstanceCommand.DELETE:
                        // Delete passes no operation object, unlike the three power commands.
                        client.DeleteRole(Settings.SubscriptionID, cached.HostedServiceName, cached.DeploymentName, cached.Name);
                        break;
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A null label becomes an empty string; text that is not valid Base64 throws
        /// FormatException from Convert.FromBase64String.
        /// </summary>
        private static string DecodeBase64(string encoded)
        {
            return encoded == null ? String.Empty : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }

        /// <summary>
        /// Returns null when the list cache is missing or empty, or when no VM has exactly this
        /// case-sensitive name; it never refreshes the cache itself.
        /// </summary>
        private VirtualMachineInstance LookupVirtualMachineInCache(string name)
        {
            if (cacheStore.VirtualMachinesCache == null || cacheStore.VirtualMachinesCache.Item == null ||
                cacheStore.VirtualMachinesCache.Item.Instances == null || cacheStore.VirtualMachinesCache.Item.Instances.Count == 0)
            {
                return null;   
            }
            return cacheStore.VirtualMachinesCache.Item.Instances.FirstOrDefault(vm => vm.Name == name);
        }

        private AzureServiceManagementClient GetConnection()
        {
            // Builds a new client from the current Settings and authenticates with the client
            // certificate over the binding below.
            return new AzureServiceManagementClient(GetBinding(), new EndpointAddress(Settings.ServiceUrl ?? SERVICE_URL), Settings.ClientCertificate);
        }

        private static WebHttpBinding GetBinding()
        {
            var binding = new WebHttpBinding();
            // Raises the read limits to strings of 102400 characters and messages of 10240000
            // bytes; WCF rejects responses that exceed them.
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas { MaxStringContentLength = 102400 };
            binding.MaxReceivedMessageSize = 10240000;
            // HTTPS transport with a client certificate as the credential; the binding namespace
            // is set to the Azure management schema namespace.
            binding.Security.Mode = WebHttpSecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            binding.Namespace = "http://schemas.microsoft.com/windowsazure";

            return binding;
        }
        #endregion
    }
}
