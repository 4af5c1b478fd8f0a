/*
 * Applies discovery settings that arrive as newline-separated request arguments to
 * RuntimeSettings. When ICMP or Active Directory discovery is switched off, it drops the systems
 * persisted for that method, and it brings GPO auto-deployment in line with the new Active
 * Directory settings. It keeps one ICMP listener per eligible local IPv4 address; the listeners
 * answer valid discovery probes with a ping and pass valid answers to the discovery manager. Most
 * collaborators (deployment, GPO, impersonation, network orchestrator, install task) are created
 * on first use and cached in fields, so later calls share one instance. The rest covers
 * service-controller caching, process priority, startup steps, proxy-change detection, debug-log
 * toggling, backup-agent install tasks and disposal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Google.Protobuf;
using ELLEDEX.Framework.Utils.Net;
using RalleZa;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Commands;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Common;
using RalleZa.Common.Extensions;
using RalleZa.Common.Registry;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Management;
using RalleZa.Service.Configuration.Management.ADSI.GPO;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.ICMP;
using RalleZa.Service.Configuration.SystemHandlers;
using RalleZa.Types;
using RalleZa.Types.ActiveDirectory;
using RalleZa.Types.ActiveDirectory.Extensions;
using RalleZa.Types.Discovery;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.NetworkMonitoring;
using Newtonsoft.Json;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// Builds the probe settings from RuntimeSettings. When includeSubnet is true, the first
    /// network returned by GetNetworksSettings(true) can override the three notification values.
    /// </summary>
    private RalleZa.Types.Discovery.DiscoveryProbeSettings GetDiscoveryProbeSettings(bool includeSubnet)
    {
        var settings = new RalleZa.Types.Discovery.DiscoveryProbeSettings
        {
            DisableAutomaticDiscoveryScan = RuntimeSettings.DisableAutomaticDiscoveryScan,
            DisableICMPListeners = RuntimeSettings.DisableICMPListeners,
            EnableDiscoveryOnPublicNetworks = RuntimeSettings.EnableDiscoveryOnPublicNetworks,
            ActiveDirectoryDiscoverySettings = RuntimeSettings.ActiveDirectoryDiscoverySettings,
        };

        NetworkSettings targetSubnet = null;
        if (includeSubnet)
        {
            // GetNetworksSettings returns null when the orchestrator throws, and the
            // null-conditional FirstOrDefault keeps targetSubnet null in that case, just as with
            // an empty list.
            targetSubnet = this.GetNetworksSettings(true).FirstOrDefault();
        }

        // Each per-network value falls back to its RuntimeSettings default only when it is null.
        // For example, a subnet with NotifyForNewDevices = false yields false even if
        // DiscoveryNotifyForNewlyJoinedDevices is true, while no subnet at all yields the runtime
        // value.
        var notifyForNewDevices = targetSubnet?.NotifyForNewDevices;
        var notifyForDevicesNoLongerInNetwork = targetSubnet?.NotifyForDevicesNoLongerInNetwork;
        var notifyForDevicesNoLongerInNetworkThreshold = targetSubnet?.NotifyForDevicesNoLongerInNetworkThreshold;

        settings.NotifyForNewDevices = notifyForNewDevices ?? RuntimeSettings.DiscoveryNotifyForNewlyJoinedDevices;
        settings.NotifyForDevicesNoLongerInNetwork = notifyForDevicesNoLongerInNetwork ?? RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetwork;
        settings.NotifyForDevicesNoLongerInNetworkThreshold = notifyForDevicesNoLongerInNetworkThreshold ?? RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetworkThreshold;
        settings.DisableICMPDiscovery = RuntimeSettings.DisableICMPDiscovery;

        return settings;
    }

    /// <summary>
    /// Expects positional lines: [0] computer identifier, [1] disable ICMP listeners, [2] disable
    /// automatic scan, [3] allow public networks, [4] notify on new devices, [5] notify on departed
    /// devices, [6] departure threshold, [7] Base64 Active Directory settings, [8] disable ICMP
    /// discovery. Only the exact text "1" means true. Lines past index 3 are optional.
    /// </summary>
    private void ReceiveDiscoverySettings(Request request)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(request.Arguments))
            {
                return;
            }

            // The split keeps empty entries, so a blank line still takes up its position and the
            // indexes stay aligned.
            var settings = request.Arguments.Split(new string[] { "\n" }, StringSplitOptions.None);

            // Messages addressed to another computer identifier are ignored without changing
            // anything.
            if (!settings[0].Equals(RuntimeSettings.ComputerIdentifier))
            {
                return;
            }
            else
            {
                LogMessage("ApplyDiscoverySettings: Named delivery on this machine");
            }

            // Indexes 1 to 3 are read without a length check. A shorter message throws inside the
            // try and is only logged, and any settings assigned before the missing index keep
            // their new values. For example, "ID\n1" sets DisableICMPListeners and then stops at
            // index 2.
            RuntimeSettings.DisableICMPListeners = settings[1].Equals("1");
            RuntimeSettings.DisableAutomaticDiscoveryScan = settings[2].Equals("1");
            RuntimeSettings.EnableDiscoveryOnPublicNetworks = settings[3].Equals("1");
            if (settings.Length > 4)
            {
                RuntimeSettings.DiscoveryNotifyForNewlyJoinedDevices = settings[4] == "1";
            }

            // The threshold and its flag are applied only when index 6 exists. The threshold is
            // parsed before the flag is set, so a non-numeric threshold throws, leaves the flag
            // unchanged and skips all later steps, ApplyDiscoverySettings included.
            if (settings.Length > 6)
            {
                RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetworkThreshold = int.Parse(settings[6]);
                RuntimeSettings.DiscoveryNotifyForDevicesNoLongerInNetwork = settings[5] == "1";
            }

            if (settings.Length > 7 && !string.IsNullOrWhiteSpace(settings[7]))
            {
                this.ApplyActiveDirectoryDiscoverySettings(settings[7]);
            }

            // The current state is read before it is overwritten, so persisted ICMP results are
            // dropped only on an enabled-to-disabled change. Sending "1" again when ICMP discovery
            // is already disabled removes nothing.
            if (settings.Length > 8)
            {
                var isCurrentlyEnabled = !RuntimeSettings.DisableICMPDiscovery;
                var isNewlyDisabled = settings[8].Equals("1");

                if (isCurrentlyEnabled && isNewlyDisabled)
                {
                    this.RemovePersistedDiscoveredSystemsForDiscoveryMethod(DiscoveryMethod.ICMP);
                }
                RuntimeSettings.DisableICMPDiscovery = isNewlyDisabled;
            }

            // Runs only after every field in the message has been written, so it sees the complete
            // new configuration.
            this.ApplyDiscoverySettings();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Convert.FromBase64String throws FormatException on malformed input. ReceiveDiscoverySettings
    /// catches and logs it, so the Active Directory settings and the later fields stay as they
    /// were.
    /// </summary>
    private void ApplyActiveDirectoryDiscoverySettings(string base64EncodedSettings)
    {
        var settingsData = Convert.FromBase64String(base64EncodedSettings);
        var newSettings = settingsData.ToActiveDirectoryDiscoverySettings();

        this.ApplyActiveDirectoryDiscoverySettings(newSettings);
    }

    /// <summary>
    /// Compares the new settings with the stored byte form of the previous ones. When Active
    /// Directory discovery goes from on to off, its persisted systems are removed. A null or
    /// disabled old value never triggers removal.
    /// </summary>
    private void ApplyActiveDirectoryDiscoverySettings(ActiveDirectoryDiscoverySettings settings)
    {
        var oldSettingsData = RuntimeSettings.ActiveDirectoryDiscoverySettings;
        var oldSettings = oldSettingsData.ToActiveDirectoryDiscoverySettings();

        if ((oldSettings?.EnableADDiscovery ?? false)
            && !(settings?.EnableADDiscovery ?? false))
        {
            this.RemovePersistedDiscoveredSystemsForDiscoveryMethod(DiscoveryMethod.ActiveDirectory);
        }

        // This runs before the settings are stored because a failed GPO update resets
        // newSettings.EnableGpoAutoDeployment to its old value, and that corrected value must be
        // what gets persisted.
        this.UpdateActiveDirectoryDeploymentSettings(settings, oldSettings);
        // A null settings object is stored as null.
        RuntimeSettings.ActiveDirectoryDiscoverySettings = settings?.ToByteArray();
    }

    /// <summary>
    /// Clears both stores: the persisted list in RuntimeSettings and, if a discovery manager
    /// exists, its in-memory systems.
    /// </summary>
    private void RemovePersistedDiscoveredSystemsForDiscoveryMethod(DiscoveryMethod discoveryMethod)
    {
        this.ClearPersistedDiscoveryInfo(discoveryMethod);

        this.discoveryManager?.CleanUpSystems(discoveryMethod);
    }

    /// <summary>
    /// Removes every persisted system whose DiscoveryMethods contains the method. A system that has
    /// other methods as well is removed entirely, and systems with null DiscoveryMethods are kept.
    /// </summary>
    private void ClearPersistedDiscoveryInfo(DiscoveryMethod discoveryMethod)
    {
        var systems = RuntimeSettings.PersistedDiscoveredSystems;

        // Returns before the write-back when nothing matches, so the setting is left untouched.
        if (systems.All(x => !(x.DiscoveryMethods?.Contains(discoveryMethod) ?? false)))
        {
            return;
        }

        // The matches are copied with ToList before removal, because removing from the list being
        // enumerated would throw.
        var systemsToUpdate = systems.Where(x => x.DiscoveryMethods?.Contains(discoveryMethod) ?? false).ToList();

        foreach (var system in systemsToUpdate)
        {
            systems.Remove(system);
        }

        // The filtered list is assigned back so the RuntimeSettings setter receives the change,
        // not only the in-place list.
        RuntimeSettings.PersistedDiscoveredSystems = systems;
    }

    /// <summary>
    /// Wraps the GPO update so a failure never stops the Active Directory settings from being
    /// stored. On failure, the requested GPO auto-deployment flag is replaced by the old one (false
    /// if there were no old settings), so the stored flag matches what was actually deployed.
    /// </summary>
    private void UpdateActiveDirectoryDeploymentSettings(ActiveDirectoryDiscoverySettings newSettings, ActiveDirectoryDiscoverySettings oldSettings)
    {
        try
        {
            this.UpdateGPODeploymentSettings(newSettings, oldSettings);
        }
        catch (Exception ex)
        {
            LogMessage("UpdateActiveDirectoryDeploymentSettings: failed to update deployment methods");
            LogException(ex);

            if (newSettings != null)
            {
                newSettings.EnableGpoAutoDeployment = oldSettings?.EnableGpoAutoDeployment ?? false;
            }
        }
    }

    /// <summary>
    /// Picks credentials from the new settings when present, else from the old ones. It then either
    /// disables deployment using the old domain/OU filters (where the GPO was configured) or
    /// refreshes it when it stays enabled and the domain filter, OU filter or token changed. Moving
    /// from disabled to enabled does nothing in this method.
    /// </summary>
    private void UpdateGPODeploymentSettings(ActiveDirectoryDiscoverySettings newSettings, ActiveDirectoryDiscoverySettings oldSettings)
    {
        var oldDomainNameFilter = oldSettings?.DomainNameFilter;
        var newDomainNameFilter = newSettings?.DomainNameFilter;

        var oldOuFilter = oldSettings?.OrganizationUnitFilter;
        var newOuFilter = newSettings?.OrganizationUnitFilter;

        var oldDeploymentToken = oldSettings?.DeploymentAgentGroupJwt;
        var newDeploymentToken = newSettings?.DeploymentAgentGroupJwt;

        string login = null;
        string password = null;

        if (newSettings.AreAdminCredentialsProvided())
        {
            login = newSettings.AdminLogin;
            password = newSettings.AdminPassword;
        }
        else if (oldSettings.AreAdminCredentialsProvided())
        {
            login = oldSettings.AdminLogin;
            password = oldSettings.AdminPassword;
        }

        // The old filters are passed because they describe where deployment was set up before this
        // change.
        if (!newSettings.IsGpoAutoDeploymentEnabled())
        {
            this.DisableGPOAutoDeployment(login, password, oldDomainNameFilter, oldOuFilter);
            return;
        }

        if (!oldSettings.IsGpoAutoDeploymentEnabled())
        {
            return;
        }

        // Any one of the three values changing triggers a single refresh that receives both old
        // and new filters. If all three are unchanged, the refresh is skipped.
        if (!newDomainNameFilter.SafeEquals(oldDomainNameFilter)
            || !newOuFilter.SafeEquals(oldOuFilter)
            || !newDeploymentToken.SafeEquals(oldDeploymentToken))
        {
            this.RefreshGPO(login, password, newDomainNameFilter, oldDomainNameFilter, newOuFilter, oldOuFilter, newDeploymentToken);
        }
    }

    /// <summary>
    /// Without both login and password nothing is contacted. Only a log line records the skip.
    /// </summary>
    private void DisableGPOAutoDeployment(string login, string password, string domainFilter, string ouFilter)
    {
        if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
        {
            LogMessage("DisableGPOAutoDeployment: Admin account credentials not found - skipping");
            return;
        }

        this.gpoManager = this.EnsureGPOManager();

        this.gpoManager.DisableAutoDeployment(login, password, domainFilter, ouFilter);
    }

    /// <summary>
    /// Needs both admin credentials. When the new settings carry no deployment token, the JWT from
    /// RuntimeSettings.DecodedToken is used instead.
    /// </summary>
    private void RefreshGPO(string login, string password, string newDomainNameFilter, string oldDomainNameFilter, string newOuFilter, string oldOuFilter, string deploymentToken)
    {
        if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
        {
            LogMessage("RefreshGPO: Admin account credentials not found - skipping");
            return;
        }

        if (string.IsNullOrEmpty(deploymentToken))
        {
            LogMessage("RefreshGPO: No JWT token provided, using the DecodedToken as backup");
            deploymentToken = RuntimeSettings.DecodedToken.JWT;
        }

        this.gpoManager = this.EnsureGPOManager();

        this.gpoManager.RefreshAutoDeploymentConfiguration(login, password, newDomainNameFilter, oldDomainNameFilter, newOuFilter, oldOuFilter, deploymentToken);
    }

    /// <summary>
    /// The handler runs on a background task, so the request thread returns at once and handler
    /// exceptions do not reach this caller.
    /// </summary>
    private void ProcessDeploymentRequest(Request request)
    {
        var handler = new DeploymentHandler { request = request, owner = this };
        Task.Factory.StartNew(handler.Execute3);
    }

    private void QueueDiscoveryStart(Request request)
    {
        // The request argument is not used. Discovery is started on a background task.
        Task.Factory.StartNew(this.StartDiscovery2);
    }

    /// <summary>
    /// Creates the manager once and hooks status changes to RequestDiscoveryStatusUpdate. If no
    /// status publisher is available it throws after the field is already set, so a later call
    /// returns that manager without trying the registration again.
    /// </summary>
    private DeploymentManager EnsureDeploymentManager()
    {
        if (this.deploymentManager == null)
        {
            this.deploymentManager = new DeploymentManager();
            this.deploymentManager.AddStatusChangedHandler(this.RequestDiscoveryStatusUpdate);
            var statusPublisher = this.GetDiscoveryStatusPublisher();
            if (statusPublisher == null)
            {
                throw new Exception("Unable to register the DiscoveryStatusRequester - GetStatusPublisher returned null");
            }
            statusPublisher.RegisterStatusRequester((IDiscoveryStatusRequester)this.deploymentManager);
        }

        return this.deploymentManager;
    }

    /// <summary>
    /// Brings icmpListeners in line with the current network interfaces. It starts listeners for
    /// new eligible IPv4 addresses, keeps existing ones, and stops those whose address has
    /// disappeared. When listeners are disabled in settings, it stops all of them instead.
    /// </summary>
    private void StartListening()
    {
        if (RuntimeSettings.DisableICMPListeners)
        {
            this.StopListening();
            return;
        }

        try
        {
            var activeListeners = new List<IPAddress>();
            // foreach system interface
            var NetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (var networkInterface in NetworkInterfaces)
            {
                if (networkInterface == null)
                {
                    continue;
                }

                var ipProperties = networkInterface.GetIPProperties();
                if (ipProperties == null)
                {
                    continue;
                }

                foreach (var ip in ipProperties.UnicastAddresses)
                {
                    // Cancellation or shutdown returns right away, before the removal pass, so
                    // stale listeners remain until the next call.
                    if (this.IsCancelled() || Environment.HasShutdownStarted)
                    {
                        return;
                    }

                    // An address qualifies only if it has an IPv4 mask and is DNS-eligible. The
                    // AddressFamily check below additionally keeps it to IPv4.
                    var isValidIpv4 = ip.IPv4Mask != null && ip.IsDnsEligible;

                    if (!isValidIpv4)
                    {
                        continue;
                    }

                    var unicastAddress = ip.Address;

                    if (activeListeners.Contains(unicastAddress))
                    {
                        continue;
                    }

                    // An address that already has a listener is marked active so the removal pass
                    // keeps it, and no second listener is created.
                    if (this.icmpListeners.ContainsKey(unicastAddress))
                    {
                        activeListeners.Add(unicastAddress);
                        continue;
                    }

                    if (unicastAddress.AddressFamily != AddressFamily.InterNetwork)
                    {
                        continue;
                    }

                    // Unless public networks are allowed, only addresses for which
                    // NetworkingUtil.IsPrivateNetwork returns true get a listener.
                    if (!RuntimeSettings.EnableDiscoveryOnPublicNetworks
                        && !NetworkingUtil.IsPrivateNetwork(unicastAddress))
                    {
                        continue;
                    }

                    var icmpListener = new ICMPListener(unicastAddress);
                    LogMessage($"Starting ICMP listener on {unicastAddress}");
                    icmpListener.OnMessageReceived += this.HandleICMPMessageReceivedEvent;
                    // The listener is registered and marked active before Start, so if Start
                    // throws it is still tracked and can be stopped on a later pass.
                    this.icmpListeners[unicastAddress] = icmpListener;
                    activeListeners.Add(unicastAddress);
                    icmpListener.Start();
                }
            }

            // remove unselected listeners
            var listenersToRemove = this.icmpListeners.Keys.Except(activeListeners).ToList();
            foreach (var addressToRemove in listenersToRemove)
            {
                if ((addressToRemove != null) && this.icmpListeners.ContainsKey(addressToRemove))
                {
                    var listener = this.icmpListeners[addressToRemove];
                    if (listener != null)
                    {
                        try
                        {
                            LogMessage($"Stopping ICMP listener on {addressToRemove}");
                            listener.OnMessageReceived -= this.HandleICMPMessageReceivedEvent;
                            listener.Stop();
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    // The entry is removed even when Stop threw, so a failed listener is not kept.
                    this.icmpListeners.Remove(addressToRemove);
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void StopListening()
    {
        // The map is copied and cleared first, so it ends up empty even if stopping a listener
        // throws.
        var listeners = this.icmpListeners.Values.ToList();
        this.icmpListeners.Clear();
        foreach (var listener in listeners)
        {
            if (listener == null)
            {
                continue;
            }

            try
            {
                LogMessage($"Stopping ICMP listener on {listener.GetListenAddress()}");
                listener.OnMessageReceived -= this.HandleICMPMessageReceivedEvent;
                listener.Stop();
            }
            catch (Exception ex)
            {
                LogMessage(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Handles every ICMP packet seen by a listener. Null arguments and packets whose sender hash
    /// equals the local address hash are dropped. Only ICMP type 8 (echo request) is examined. The
    /// payload is parsed, and a valid discovery request is answered with a ping, while a valid
    /// answer goes to the discovery manager.
    /// </summary>
    private void HandleICMPMessageReceivedEvent(ICMPPacket packet, IPAddress receivedLocalIpAddress, IPAddress senderAddress)
    {
        if ((packet == null) || (receivedLocalIpAddress == null) || (senderAddress == null))
        {
            return;
        }

        try
        {
            if (senderAddress.GetHashCode() == receivedLocalIpAddress.GetHashCode())
            {
                return;
            }

            // Answers are also sent with Ping.Send, which transmits echo requests. That is why
            // both the request and the answer branch sit behind this type check.
            if (packet.Type != 8)
            {
                return;
            }

            var jalnelinICMPMessage = new JalnelinICMPMessage(packet.Payload);

            if (jalnelinICMPMessage.IsValidRequest())
            {
                // The answer carries this machine's identifier and the local address the probe
                // came in on. It is sent as a ping with a 5000 ms timeout, and Ping is disposed
                // right after.
                var responsePayload = JalnelinICMPMessage.BuildResponse(RuntimeSettings.ComputerIdentifier, receivedLocalIpAddress);

                using (var ping = new Ping())
                {
                    ping.Send(senderAddress.ToString(), 5 * 1000, responsePayload);
                }
            }
            else if (this.discoveryManager != null && jalnelinICMPMessage.IsValidResponse())
            {
                // Answers are forwarded only when a discovery manager field is set. A null from
                // GetDiscoveryManager throws, which the catch below logs.
                var discoveryManager = this.GetDiscoveryManager();
                if (discoveryManager == null)
                {
                    throw new Exception($"{nameof(this.GetDiscoveryManager)} returned null - cannot pass ICMP results to {GlobalBrandConfig.Instance.ProductName}");
                }

                discoveryManager.ProcessICMPMessage(packet, receivedLocalIpAddress, senderAddress);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Turns the tracked request into an inner request and queues it under the request's id. It
    /// queues a trackable command that CommandHandler resolves when one exists. Otherwise it queues
    /// a closure that sends start, stop and restart service, close application and write file to
    /// their handlers and all other commands to DispatchRequest. Nothing happens without a
    /// trackableCommandHandler.
    /// </summary>
    private void CreateExclusion(Request request)
    {
        TrackableCommandRequest commandRequest;
        Request newRequest;

        if ((this.trackableCommandHandler == null))
        {
            return;
        }

        try
        {
            commandRequest = new TrackableCommandRequest(request.Arguments);
            newRequest = new Request(RuntimeSettings.ComputerIdentifier, "__TELEMETRY_ACTION__", commandRequest.Command, commandRequest.Arguments);

            this.LogRequestDetails(newRequest, string.Format("CreateExclusion: Creating exclusion with id: {0}.", commandRequest.Id));
            TrackableCommand trackableCommand;
            if (CommandHandler.TryGetTrackableCommand(this.lifetimeScope, newRequest, commandRequest.Id, out trackableCommand))
            {
                this.trackableCommandHandler.QueueCommand(trackableCommand);
            }
            else
            {
                this.trackableCommandHandler.QueueCommand(commandRequest.Id, () =>
                {
                    switch (commandRequest.Command)
                    {
                        case Command.StartService:
                        {
                            this.StartServiceAction(commandRequest.Arguments, false);
                            return;
                        }
                        case Command.StopService:
                        {
                            this.StopServiceAction(commandRequest.Arguments, false);
                            return;
                        }
                        case Command.RestartService:
                        {
                            this.RestartServiceAction(commandRequest.Arguments, false);
                            return;
                        }
                        case Command.CloseApplication:
                        {
                            ((BaseHandler)this.closeApplicationHandler).Execute(newRequest);
                            return;
                        }
                        case Command.WriteFile:
                        {
                            this.writeFileHandler.Execute(newRequest);
                            return;
                        }
                        default:
                            this.DispatchRequest(newRequest);
                            break;
                    }
                });
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns a snapshot of the cached controllers when the last refresh was under 5 seconds ago.
    /// Otherwise it disposes the old controllers and reloads them under a lock. For example, calls
    /// at 0 s and 3 s share one load, and a call at 6 s reloads.
    /// </summary>
    private ServiceController[] GetServiceControllers()
    {
        if (this.LastHealthTime.HasValue && (DateTime.Now - this.LastHealthTime.Value).TotalSeconds < 5)
        {
            return this.serviceControllers.ToArray();
        }

        lock (this.serviceControllers)
        {
            foreach (var serviceController in this.serviceControllers)
            {
                serviceController.Dispose();
            }

            this.serviceControllers.Clear();
            this.serviceControllers.TrimExcess();

            var services = ServiceController.GetServices();

            if (services != null)
            {
                foreach (var serviceController in services)
                {
                    this.serviceControllers.Add(serviceController);
                }
            }
        }

        // The timestamp is set only after a successful reload, so a throwing GetServices keeps the
        // next call reloading.
        this.LastHealthTime = DateTime.Now;
        return this.serviceControllers.ToArray();
    }

    /// <summary>
    /// Matches service names case-insensitively through ToLower. Returns UNKNOWN when no service
    /// matches or any step throws.
    /// </summary>
    public WindowsServiceState GetServiceState(WindowsService windowsService)
    {
        try
        {
            var services = this.GetServiceControllers();
            foreach (var service in services)
            {
                if (service.ServiceName.ToLower() == windowsService.Name.ToLower())
                {
                    return WindowsServiceState.Parse(service.Status);
                }
            }
        }
        catch (Exception exception)
        {
            LogException(exception);
        }

        return WindowsServiceState.UNKNOWN;
    }

    /// <summary>
    /// Does nothing unless IncreaseProcessPriority is set. Otherwise it raises this process to
    /// AboveNormal, or to High when UseHighPriority is also set. A failure to set the priority is
    /// only logged.
    /// </summary>
    private void ConfigureProcessPriority()
    {
        if (!RuntimeSettings.IncreaseProcessPriority)
        {
            return;
        }

        try
        {
            var priority = System.Diagnostics.ProcessPriorityClass.AboveNormal;

            if (RuntimeSettings.UseHighPriority)
            {
                priority = System.Diagnostics.ProcessPriorityClass.High;
            }

            LogMessage("ConfigurePriority: " + priority.ToString());

            var proc = System.Diagnostics.Process.GetCurrentProcess();
            proc.PriorityClass = priority;
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Each startup step has its own try, so one failure never stops the later steps. The watchdog
    /// and shortcut replacement run on background tasks.
    /// </summary>
    private void PerformInitialization()
    {
        try
        {
            new ServiceTimeoutFix().BackupTimeout();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            new TLS12RegistryHack().Apply();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            Task.Factory.StartNew(this.ConfigureWatchdogTask);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            // The directory is created only on pre-Vista systems, and any error there is ignored.
            if (WinUtils.IsPreVistaOS())
            {
                var path = $@"{Environment.SystemDirectory}{Path.DirectorySeparatorChar}SecurityProviders{Path.DirectorySeparatorChar}SChannel{Path.DirectorySeparatorChar}Protocols{Path.DirectorySeparatorChar}TLS 1.1{Path.DirectorySeparatorChar}Client";

                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
            }
        }
        catch
        {
        }

        Task.Factory.StartNew(() =>
        {
            try
            {
                ShortcutManager.ReplaceShortcuts();
            }
            catch
            {
            }
        });
    }

    /// <summary>
    /// Builds the orchestrator once, with delegates back into this service for address lookup,
    /// request hub and notification managers. Later calls return the same instance.
    /// </summary>
    private NetworksOrchestrator EnsureNetworkOrchestrator()
    {
        if (this.networkOrchestrator == null)
        {
            var config = new NetworksOrchestrator.NetworkOrchestratorConfiguration
            {
                GetIPAddressForMACAddressesFunc = DelegateCache.Instance.BuildPersistedAddressMap,
                GetRequestManager = this.GetRequestHub,
                ConstructNotificationManagerForDeviceIdentifier = this.CreateNotificationManager,
            };

            this.networkOrchestrator = new NetworksOrchestrator(config, this.GetVirtualizationDeviceFactory());
        }

        return this.networkOrchestrator;
    }

    /// <summary>
    /// Detects proxy changes by hashing the JSON of the proxy settings and the system-proxy flag,
    /// and keeps that hash in serverName. An unchanged hash returns early. A changed hash is
    /// stored, and the user is notified unless silent is true.
    /// </summary>
    private void UpdateProxySettings(bool silent)
    {
        var sourceTuple = new ProxySettingsPair<ProxySettings, bool>(RuntimeSettings.ProxySettings, RuntimeSettings.UseDefaultSystemProxySettings);
        var sourceTupleSerialized = JsonConvert.SerializeObject(sourceTuple);
        var hash = ELLEDEX.Framework.Utils.Encryption.HashStringSHA256(sourceTupleSerialized, "A36A1B34-03E1-457D-9283-85414E857324");

        if (hash == this.serverName)
        {
            return;
        }

        this.serverName = hash;

        if (!silent)
        {
            RuntimeSettings.NotifyUserProxySettingsChanged();
        }
    }

    /// <summary>
    /// The refresh runs on a background task. Its failures and a failed result are only logged or
    /// ignored, never returned to the request.
    /// </summary>
    private void RefreshNetworkDevices(Request request)
    {
        try
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.TryRefreshNetworkDevices(false);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Enabling with a whole number from 1 to 72 sets the expiry that many hours from now in UTC.
    /// For example, "24" at 10:00 UTC expires at 10:00 the next day. Enabling with no or
    /// non-numeric arguments, or disabling, clears the expiry. A number outside the range throws
    /// before DebugLog is changed, so the flag stays as it was.
    /// </summary>
    private void ToggleDebugLogging(Request request, bool enable)
    {
        try
        {
            int debugLogDurationHours;
            if (enable && request.Arguments != null && int.TryParse(request.Arguments, out debugLogDurationHours))
            {
                if (debugLogDurationHours >= 1 && debugLogDurationHours <= 72)
                {
                    RuntimeSettings.DebugLogExpiryTime = DateTime.UtcNow.AddHours(debugLogDurationHours);
                }
                else
                {
                    throw new Exception("Invalid argument: debugLogDurationHours must be between 1 and 72");
                }
            }
            else
            {
                RuntimeSettings.DebugLogExpiryTime = null;
            }

            RuntimeSettings.DebugLog = enable;
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// HasNetworks is captured before the reload, so a change from no networks to some starts
    /// network discovery. A reload that ends with no networks stops discovery and clears the last
    /// scan time. lastHourlyCheck moves forward only when the reload succeeds.
    /// </summary>
    private bool TryRefreshNetworkDevices(bool qa)
    {
        this.EnsureNetworkOrchestrator();
        if (this.networkOrchestrator == null)
        {
            return false;
        }

        var hasNetworks = this.networkOrchestrator?.HasNetworks ?? false;

        if (!this.networkOrchestrator.ReloadNetworkDevicesFromServer(qa))
        {
            return false;
        }

        this.lastHourlyCheck = DateTime.UtcNow;

        if (!hasNetworks && this.networkOrchestrator.HasNetworks)
        {
            this.StartNetworkDiscovery();
        }

        if (!this.networkOrchestrator.HasNetworks)
        {
            this.StopNetworkDiscovery();
            RuntimeSettings.LastNetworkDiscoveryScan = null;
        }

        return true;
    }

    /// <summary>
    /// Returns null both on failure and for an empty list, so callers have only one case to check.
    /// </summary>
    private List<RemoteDeviceBase> GetOnlineDevicesInSubnet()
    {
        List<RemoteDeviceBase> results = null;

        try
        {
            results = this.EnsureNetworkOrchestrator().GetOnlineDevices();
        }
        catch
        {
        }

        if (results != null && results.Count != 0)
        {
            return results;
        }

        return null;
    }

    /// <summary>
    /// Any exception from the orchestrator yields null rather than an empty list.
    /// </summary>
    private IList<NetworkSettings> GetNetworksSettings(bool qa)
    {
        IList<NetworkSettings> results = null;

        try
        {
            results = this.EnsureNetworkOrchestrator().GetNetworksSettings(qa);
        }
        catch
        {
        }

        return results;
    }

    /// <summary>
    /// Same rule as GetNetworksSettings: failures are swallowed and return null.
    /// </summary>
    private IList<string> GetAllNetworksSubnets(bool qa)
    {
        IList<string> results = null;

        try
        {
            results = this.EnsureNetworkOrchestrator().GetAllNetworksSubnets(qa);
        }
        catch
        {
        }

        return results;
    }

    private IImpersonationManager EnsureImpersonationManager()
    {
        if (this.impersonationManager == null)
        {
            this.impersonationManager = new ImpersonationManager();
        }

        return this.impersonationManager;
    }

    /// <summary>
    /// Builds the GPO manager once. The Active Directory manager is wrapped in a delegate, so it is
    /// initialized only when the GPO manager asks for it. Creating the GPO manager also creates the
    /// deployment manager, whose installer paths it needs, and that creation can throw.
    /// </summary>
    private IGPOManager EnsureGPOManager()
    {
        if (this.gpoManager == null)
        {
            Func<IActiveDirectoryManager> adFunc = () =>
            {
                this.InitializeAdManager(false, false);
                return this.activeDirectoryManager;
            };

            this.deploymentManager = this.EnsureDeploymentManager();
            this.impersonationManager = this.EnsureImpersonationManager();

            var installerPaths = this.deploymentManager.GetInstallerPaths().Values;

            this.gpoManager = new GPOManager(adFunc, this.impersonationManager, installerPaths);
        }

        return this.gpoManager;
    }

    /// <summary>
    /// Without a filter, every notification counts as suppressed.
    /// </summary>
    internal bool IsNotificationSuppressed(string message)
    {
        return this.notificationFilter == null || this.notificationFilter.IsNotificationBlocked(message);
    }

    /// <summary>
    /// Writes only when verbose debug logging is enabled, and always under the "VLOG" tag.
    /// </summary>
    private void VLog(string message)
    {
        if (!RuntimeSettings.VerboseDebugLog)
        {
            return;
        }

        TraceLog.Trace("VLOG", message, false);
    }


    /// <summary>
    /// base.Dispose runs the protected Dispose(bool) below first. The cancellation source and the
    /// other collaborators are released afterwards, and null-conditional calls skip those that were
    /// never assigned.
    /// </summary>
    void IDisposable.Dispose()
    {
        base.Dispose();

        this.cancellationSource.Dispose();
        this.lazyAlb?.Dispose();
        (this.lifetimeScope as IDisposable)?.Dispose();
        this.LazyWatcher?.Value?.Dispose();
        this.LazyScanner?.Value?.Dispose();
        this.LazyPoller?.Value?.Dispose();
        this.LazyClient?.Value?.ReleaseResources();
        this.lazyTaskRunner?.Value?.Dispose();
    }

    /// <summary>
    /// Logs a message to the Windows Event Log
    /// </summary>
    /// <param name="eventMessage">Message to be logged.</param>
    public void WriteEvent(string eventMessage, string eventSource, EventLogEntryType eventType)
    {
        // eventSource and eventMessage are passed in that order to WriteEntry.
        this.eventLog.WriteEntry(eventSource, eventMessage, eventType);
    }

    /// <summary>
    /// Returns a new wrapper on each call. The wrapper calls GetRequestManager2 only when it is
    /// used, not when it is created.
    /// </summary>
    public IServerCommunicationService GetServerCommunicationService()
    {
        return new DeferredServerCommunication(() =>
        {
            return this.GetRequestManager2();
        });
    }

    public RalleZa.CommandHandlers.Communication.IServer GetServer()
    {
        return this.communicationServer;
    }

    private LifetimeScopeHolder GetLifetimeScopeHolder()
    {
        return this.lazyAkk.Value;
    }

    private BackgroundCheckHost GetBackgroundCheckHost()
    {
        return this.lazyAjx.Value;
    }

    private DeferredServiceHost GetDeferredServiceHost()
    {
        return this.lazyAlg.Value;
    }

    /// <summary>
    /// Standard dispose pattern: the designer components container is released only on an explicit
    /// dispose, and then the ServiceBase cleanup runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// These ServiceBase flags let the service control manager deliver power, session-change and
    /// shutdown events to this service.
    /// </summary>
    private void CacheCapabilities()
    {
        this.CanHandlePowerEvent = true;
        this.CanHandleSessionChangeEvent = true;
        this.CanShutdown = true;
    }


    /// <summary>
    /// The install runs on a background task, and all failures, including bad arguments, are only
    /// logged. The start date is recorded just before StartInstall.
    /// </summary>
    public void InstallObveniaBackupAgent(Request request)
    {
        this.LogRequestDetails(request, null);
        Task.Factory.StartNew(delegate
        {
            try
            {
                AgentInstallTaskArguments taskArguments = AgentInstallTaskArguments.Deserialize(request.Arguments);
                AgentInstallTask installTaskHandler = this.GetInstallTaskHandler();
                if (installTaskHandler == null)
                {
                    throw new Exception($"Unable to process because {nameof(installTaskHandler)} is null");
                }

                RuntimeSettings.ObveniaBackupAgentInstallationStartDate = DateTime.UtcNow;
                installTaskHandler.StartInstall(taskArguments);
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        });
    }

    /// <summary>
    /// The handler is created once and kept in ConfigStoreField. It receives the proxy flag and
    /// proxy settings read at that moment, and PostAgentInstallationStatus as its status callback.
    /// </summary>
    private AgentInstallTask GetInstallTaskHandler()
    {
        if (this.ConfigStoreField != null)
        {
            return this.ConfigStoreField;
        }
        this.ConfigStoreField = new AgentInstallTask(this.PostAgentInstallationStatus, RuntimeSettings.UseDefaultSystemProxySettings, RuntimeSettings.ProxySettings);
        return this.ConfigStoreField;
    }

    /// <summary>
    /// IsLoaded is set before the attempt, so resuming runs at most once even if it throws.
    /// </summary>
    private void ResumeAgentInstall()
    {
        if (this.IsLoaded)
        {
            return;
        }
        this.IsLoaded = true;
        try
        {
            this.GetInstallTaskHandler().ResumeInstall();
        }
        catch (Exception exception)
        {
            LogMessage(exception.ToString());
        }
    }

    /// <summary>
    /// GetInstallTaskHandler creates a handler if none exists, so this may build one only to cancel
    /// and dispose it. Pending work is cancelled and awaited before disposal, and all errors are
    /// ignored.
    /// </summary>
    private void DisposeInstallTaskHandler()
    {
        try
        {
            LogMessage("Disposing install task handler");
            this.GetInstallTaskHandler().CancelAndWait();
            this.GetInstallTaskHandler().Dispose();
            LogMessage("Disposed install task handler");
        }
        catch
        {

        }
    }

    /// <summary>
    /// Status callback for the install task. A null status throws, and any other status is
    /// forwarded to the request manager.
    /// </summary>
    private void PostAgentInstallationStatus(AgentInstallTaskStatus taskStatus)
    {
        if (taskStatus == null)
        {
            throw new ArgumentNullException(nameof(taskStatus));
        }
        this.GetRequestManager2().SetInstallObveniaBackupAgentTaskStatus(taskStatus);
    }

    internal IPatchManagementHistoryService GetPatchManagementHistoryService()
    {
        return this.patchHistoryService;
    }
}
