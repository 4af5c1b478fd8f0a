using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.CloudManagement.Azure;
using RalleZa.CloudManagement.Azure.Types;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.Azure
{
    /// <summary>
    /// The agent's Azure manager over 002's AzureConnection: the subscriptions are those the manager
    /// saved (RuntimeSettings.AzureSubscriptions, each with its management certificate as PFX bytes
    /// under the manager's password), reached at RuntimeSettings.AzureServiceUrl (the public service
    /// when unset). One connection is kept per subscription, so its short-lived cache serves repeated
    /// requests; it takes the saved settings again at each call. A subscription that is not saved is
    /// refused with an InvalidOperationException.
    /// </summary>
    public class AzureManager
    {
        private const string CertificatePassword = "CERTIFICATE_PASSWORD";
        private readonly Dictionary<string, AzureConnection> connections = new Dictionary<string, AzureConnection>();

        public AzureSubscriptions GetSubscriptions()
        {
            return new AzureSubscriptions
            {
                Subscriptions = (RuntimeSettings.AzureSubscriptions ?? new List<AzureSubscriptionSettings>())
                    .Select(subscription => new AzureSubscription { SubscriptionId = subscription.SubscriptionId, Name = subscription.Name })
                    .ToList()
            };
        }

        public AzureSubscriptionOverview GetOverview(string subscriptionId)
        {
            Overview overview = GetConnection(subscriptionId).GetOverview();
            return new AzureSubscriptionOverview
            {
                SubscriptionId = overview.SubscriptionId,
                IsError = overview.IsError,
                ErrorDescription = overview.ErrorDescription,
                VirtualMachines = overview.VirtualMachines
            };
        }

        public AzureSubscriptionDetails GetSubscriptionDetails(string subscriptionId)
        {
            SubscriptionDetails details = GetConnection(subscriptionId).GetSubscriptionDetails(subscriptionId);
            return new AzureSubscriptionDetails
            {
                SubscriptionId = details.Id,
                Name = details.Name,
                Status = details.Status.ToString(),
                AccountAdminEmail = details.AccountAdminEmail,
                ServiceAdminEmail = details.ServiceAdminEmail,
                MaxCoreCount = details.MaxCoreCount,
                CurrentCoreCount = details.CurrentCoreCount,
                MaxStorageAccounts = details.MaxStorageAccounts,
                CurrentStorageAccounts = details.CurrentStorageAccounts,
                MaxHostedServices = details.MaxHostedServices,
                CurrentHostedServices = details.CurrentHostedServices
            };
        }

        public AzureVirtualMachineInstances GetVirtualMachineInstances(string subscriptionId)
        {
            return new AzureVirtualMachineInstances
            {
                SubscriptionId = subscriptionId,
                Instances = GetConnection(subscriptionId).ListVirtualMachineInstances().Instances
                    .Select(instance => new AzureVirtualMachineInstance { Name = instance.Name, Status = ConvertStatus(instance.Status) })
                    .ToList()
            };
        }

        public AzureVirtualMachineInstanceDetails GetVirtualMachineInstanceDetails(string subscriptionId, string name)
        {
            VirtualMachineInstanceDetails details = GetConnection(subscriptionId).GetVirtualMachineInstanceDetails(name);
            return new AzureVirtualMachineInstanceDetails
            {
                Name = details.Name,
                Status = ConvertStatus(details.Status),
                Size = details.Size,
                IPAddress = details.IPAddress,
                PowerState = details.PowerState,
                Hostname = details.Hostname,
                AvailabilitySet = details.AvailabilitySet,
                DeploymentSlot = details.DeploymentSlot.ToString(),
                OperatingSystemDisk = details.OperatingSystemDisk?.Name,
                DataDisks = details.DataDisks.Select(disk => disk.Name).ToList()
            };
        }

        public void ExecuteVirtualMachineCommand(string subscriptionId, string name, AzureVirtualMachineInstanceCommand command)
        {
            var connectionCommand = (VirtualMachineInstanceCommand)Enum.Parse(typeof(VirtualMachineInstanceCommand), command.ToString());
            GetConnection(subscriptionId).ExecuteVirtualMachineCommand(connectionCommand, name);
        }

        /// <summary>The two status lists name the same states.</summary>
        private static AzureVirtualMachineInstanceStatus ConvertStatus(VirtualMachineInstanceStatus status)
        {
            return (AzureVirtualMachineInstanceStatus)Enum.Parse(typeof(AzureVirtualMachineInstanceStatus), status.ToString());
        }

        private AzureConnection GetConnection(string subscriptionId)
        {
            AzureSubscriptionSettings saved = (RuntimeSettings.AzureSubscriptions ?? new List<AzureSubscriptionSettings>())
                .FirstOrDefault(subscription => subscription.SubscriptionId == subscriptionId)
                ?? throw new InvalidOperationException(string.Format("The Azure subscription {0} is not configured.", subscriptionId));

            var settings = new AzureSettings
            {
                Name = saved.Name,
                SubscriptionID = saved.SubscriptionId,
                ServiceUrl = string.IsNullOrEmpty(RuntimeSettings.AzureServiceUrl) ? null : RuntimeSettings.AzureServiceUrl
            };
            settings.SetClientCertificateFromBytes(saved.Certificate, CertificatePassword);

            lock (connections)
            {
                if (!connections.TryGetValue(subscriptionId, out AzureConnection connection))
                {
                    connection = new AzureConnection(settings);
                    connections.Add(subscriptionId, connection);
                }
                connection.Settings = settings;
                return connection;
            }
        }
    }
}
