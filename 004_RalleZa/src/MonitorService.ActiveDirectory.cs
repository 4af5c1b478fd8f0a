/*
 * Handles the service's reactions to server requests and timer events. It compares logged-in user
 * sessions to raise login and logout notifications, builds and sends the registration and
 * configuration snapshots, runs Active Directory and IIS commands, stops or cleans the service,
 * and drives auto-update. Request handlers parse Request.Arguments, whose fields are joined by
 * Common.StringSeparator or by commas, and send their results back through requestManager. The AD
 * handlers call EnsureAdReady first, which creates activeDirectoryManager once and refreshes it on
 * later calls; the IIS paths share iisManager the same way through InitializeIis. Shared fields
 * include currentUsers as the session baseline, computerInfoHash and lastInfoTimestamp set on each
 * registration build, and updateInProgress and failedUpdateAttempts guarding updates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Timers;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Addons;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    #region Event Handlers
    /// <summary>
    /// Compares a fresh snapshot of logged-in sessions with the currentUsers baseline by SessionId.
    /// Sessions found only in the new snapshot count as logins, and sessions found only in the old
    /// one count as logouts. For example, old sessions {1 alice, 2 bob} and new {2 bob, 3 carol}
    /// give logins [carol] and logouts [alice]. The finally block also runs on each early return.
    /// It replaces the baseline with the new snapshot when one was read, and otherwise calls
    /// RefreshLoggedInUsers.
    /// </summary>
    private void NotifyUserSessionChanges()
    {
        // Declared outside the try so the finally block can tell whether a new snapshot was read.
        LoggedInUsers newLoggedInUsers = null;

        try
        {
            NotificationConfiguration[] loginConfigurations = RuntimeSettings.GetPrioritySendNotificationOnUserLogin();
            NotificationConfiguration[] logoutConfigurations = RuntimeSettings.GetPrioritySendNotificationOnUserLogout();

            // With both notification kinds off, no comparison is made. The finally block still
            // calls RefreshLoggedInUsers here, because newLoggedInUsers is still null.
            if (loginConfigurations.Length == 0 && logoutConfigurations.Length == 0)
            {
                // No login/logout notification configuration is enabled
                // -> break the method execution
                return;
            }

            // A null baseline leaves nothing to compare against, so this call only lets the
            // finally block set one up.
            if (currentUsers == null)
            {
                return;
            }

            newLoggedInUsers = DataFactory.GetLoggedInUsers();
            // A null snapshot gives nothing to compare; finally then calls RefreshLoggedInUsers
            // instead of storing null as the baseline.
            if (newLoggedInUsers == null)
            {
                return;
            }


            // The name and address lists are kept parallel: index i of each address list belongs
            // to the user at index i of the matching name list, and the notification loops rely on
            // that.
            List<string> loggedInUsernames = new List<string>();
            List<string> loggedInUsernamesIPAddress = new List<string>();
            List<string> loggedOutUsernames = new List<string>();
            List<string> loggedOutUsernamesIPAddress = new List<string>();

            // First travers all new users compare with old user and if the user does not exists
            // consider that it has loged in.
            foreach (LoggedInUser user in newLoggedInUsers.Users)
            {
                // Matching is by SessionId, not by name, so a user who opens a second session
                // still shows up as a login for that session.
                bool isLogin = true;
                // Check if user was currently not in the old users list
                foreach (LoggedInUser olduser in currentUsers.Users)
                {
                    if (olduser.SessionId == user.SessionId)
                    {
                        isLogin = false;
                        break;
                    }
                }

                // If user not found within the old setting then user is loggin in, checl
                // also if it wasn't already added
                if (isLogin && !loggedInUsernames.Contains(user.Username))
                {
                    // only add this user once to avoid duplicates notifications
                    loggedInUsernames.Add(user.Username);
                    // Entries are deduplicated by username, so a user with two new sessions yields
                    // one entry with the address of the first session seen; a missing client
                    // address is reported as 0.0.0.0.
                    loggedInUsernamesIPAddress.Add(user.ClientIPAddress == null ? "0.0.0.0" : user.ClientIPAddress.ToString());
                }
            }

            // Second travers all old users and compare it with new users and if the old user was
            // not previously found within new list, this usually means that user just logged off.
            foreach (LoggedInUser olduser in currentUsers.Users)
            {
                // The flag becomes true when the old session is still present in the new snapshot;
                // only a false value adds the user to the logout list.
                bool isLogoff = false;

                // Check if old user exists within new users lists
                foreach (LoggedInUser user in newLoggedInUsers.Users)
                {
                    if (olduser.SessionId == user.SessionId)
                    {
                        isLogoff = true;
                        break;
                    }
                }

                // If user not found within the new setting then user is loggedoff, 
                // also check if it wasn't already added
                if (!isLogoff && !loggedOutUsernames.Contains(olduser.Username))
                {
                    // only add this user once to avoid duplicates notifications
                    loggedOutUsernames.Add(olduser.Username);
                    loggedOutUsernamesIPAddress.Add(olduser.ClientIPAddress == null ? "0.0.0.0" : olduser.ClientIPAddress.ToString());
                }
            }

            // Login notifications go out per configuration and per user: two configurations and
            // three new users give six notifications.
            if (loggedInUsernames.Count > 0)
            {
                // Go throw each notification configuration
                foreach (NotificationConfiguration cfg in loginConfigurations)
                {
                    // For each user that was loged in create the notification
                    for (int i = 0; i < loggedInUsernames.Count; i++)
                    {
                        // Each user gets a Notification of its own, so no title, message or
                        // parameter of an earlier user is carried into it.
                        Notification notification = NotificationsHelpers.CreateNotification(NotificationType.USER_LOGGED_IN, cfg);
                        // The template arguments are username, computer name, group name and
                        // client address, in that order; the same message object serves as both
                        // title and body.
                        NotificationMessage titleMsg = new NotificationMessage(NotificationTemplate.USER_LOGED_IN, new string[] {
                                                                                                                              loggedInUsernames[i],
                                                                                                                              RuntimeSettings.ComputerName,
                                                                                                                              RuntimeSettings.GroupName,
                                                                                                                              loggedInUsernamesIPAddress[i]
                                                                                                                          });
                        // The notification will be delivered on behalf of the user himself.

                        UserNotification notificationParams = new UserNotification(loggedInUsernames[i]);
                        notification.FillParametersString(notificationParams);

                        notification.AddTitle(titleMsg);
                        notification.AddMessage(titleMsg);

                        ShouldNotify(notification, false);
                    }
                }
            }

            // Logouts are grouped instead: each configuration gets exactly one notification,
            // however many users left.
            if (loggedOutUsernames.Count > 0)
            {
                // Go throw each notification configuration
                foreach (NotificationConfiguration cfg in logoutConfigurations)
                {
                    // Create a new notification for all users, if there is less than 2 users, create 
                    // one notification by user
                    Notification notification = NotificationsHelpers.CreateNotification(NotificationType.USER_LOGGED_OUT, cfg);
                    UserNotification paramUser;

                    // A single logout uses its own template, which includes that user's address.
                    // Several logouts use a summary title holding the count, for example "3",
                    // followed by one item message per user with name and address.
                    if (loggedOutUsernames.Count == 1)
                    {
                        NotificationMessage titleMsg = new NotificationMessage(NotificationTemplate.USER_LOGOUT_SINGLE_USER, new string[] {
                                                                                                                                          loggedOutUsernames[0],
                                                                                                                                          RuntimeSettings.ComputerName,
                                                                                                                                          RuntimeSettings.GroupName,
                                                                                                                                          loggedOutUsernamesIPAddress[0]
                                                                                                                                      });
                        notification.AddTitle(titleMsg);
                        notification.AddMessage(titleMsg);

                        paramUser = new UserNotification(loggedOutUsernames[0]);
                    }
                    else
                    {
                        NotificationMessage titleMsg = new NotificationMessage(NotificationTemplate.USER_LOGOUT, new string[] {
                                                                                                                                  loggedOutUsernames.Count.ToString(),
                                                                                                                                  RuntimeSettings.ComputerName,
                                                                                                                                  RuntimeSettings.GroupName,
                                                                                                                              });
                        notification.AddTitle(titleMsg);
                        notification.AddMessage(titleMsg);

                        // Create as a list of notifictions
                        for (int i = 0; i < loggedOutUsernames.Count; i++)
                        {
                            notification.AddMessage(new NotificationMessage(NotificationTemplate.USER_LOGOUT_ITEM, new string[] {
                                                                                                                                 loggedOutUsernames[i],
                                                                                                                                 loggedOutUsernamesIPAddress[i]
                                                                                                                             }));
                        }

                        // For several users the parameter is the names joined by comma and space,
                        // so alice, bob and carol become "alice, bob, carol".
                        paramUser = new UserNotification(string.Join(", ", loggedOutUsernames));
                    }

                    notification.FillParameters(paramUser);
                    ShouldNotify(notification, false);
                }
            }
        } catch (Exception ex) {
            // A failure while building or sending notifications is logged and reported under
            // ErrorCode.SetLoggedInUsers.
            LogException(ex);
            HandleErrorCode(ErrorCode.SetLoggedInUsers, ex);
        } finally {
            // The baseline is replaced even after an exception. So the session changes already
            // read in this call are not reported again on the next call.
            if (newLoggedInUsers != null)
                currentUsers = newLoggedInUsers;
            else
                RefreshLoggedInUsers();
        }
    }

    #endregion

    #region Methods
    /// <summary>
    /// Collects the computer information sent on registration, adding the group policy serial
    /// number and the server feature text, which is null when SupportedFeatures is null.
    /// </summary>
    private ComputerInformation BuildComputerInformation()
    {
        DateTime start = DateTime.Now;

        ComputerInformation info =
            DataFactory.GetComputerInformation(
                true, RalleZa.Service.Configuration.Management.PrintersManager.HasPrinters());

        info.GroupPolicySerialNumber = RuntimeSettings.GroupPolicySerialNumber;
        info.ServerFeatures = SupportedFeatures?.ToString();

        // to avoid duplicate call to this method
        // used to detect server restart
        lastInfoTimestamp = DateTime.Now;
        computerInfoHash = info.GetUniqueCode();

        TimeSpan totalTime = DateTime.Now - start;

        // Only slow builds are logged: a build of about 4.5 seconds logs its duration of roughly
        // 4500 ms, and one under 4 seconds logs nothing.
        if (totalTime.TotalSeconds >= 4)
        {
            LogMessage("GetComputerInformation performance: " + totalTime.TotalMilliseconds.ToString() + "ms");
        }

        return info;
    }

    /// <summary>
    /// Sends a registration with auto-update enabled and returns the server's pending requests, or
    /// null when sending fails.
    /// </summary>
    private Request[] RegisterWithServer()
    {
        try
        {
            try
            {
                return SendRegistration(true);
            }
            catch (Exception ex)
            {
                LogException(ex);

                // To re-set the computerInfoHash or to continue the monitoring.
                computerInfoHash = null;
                lastInfoTimestamp = null;
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        return null;
    }

    /// <summary>
    /// Builds fresh computer information on every call, so each call also updates lastInfoTimestamp
    /// and computerInfoHash before the request is made.
    /// </summary>
    private Request[] SendRegistration(bool autoUpdate)
    {
        return requestManager.RegisterComputer(BuildComputerInformation(), autoUpdate);
    }

    /// <summary>
    /// Pulls a configuration from the server and makes it active, importing the computer name as
    /// well. The request argument is not read, and a null configuration leaves the current settings
    /// unchanged.
    /// </summary>
    private void ReloadConfiguration(Request request)
    {
        try
        {
            PCConfiguration newConfiguration = requestManager.GetPCConfigurationToReload();

            if (newConfiguration != null)
            {
                // Import configuration from the system
                RuntimeSettings.SetActiveConfiguration(newConfiguration, new RalleZa.Types.ImportSettings { IncludeComputerName = true });
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends the agent configuration to the server. Optional XML parameters in the request set
    /// three flags: include proxy settings, include the protection password, and send only the
    /// active profile instead of the fuller snapshot from GetPcConfiguration. With no usable
    /// arguments all three flags stay false, so the full snapshot goes out without proxy settings
    /// or password.
    /// </summary>
    private void SetPcConfiguration(Request request)
    {
        try
        {
            bool includeAgentProxySettings = false;
            bool includeAgentSettingsProtectionPassword = false;
            bool activeConfigurationOnly = false;

            if (request != null && !string.IsNullOrWhiteSpace(request.Arguments))
            {
                // Split always yields at least one element, so parts[0] exists. Only the first
                // field is tested for content, yet the whole argument string is deserialized.
                string[] parts = request.Arguments.Split(new string[] { Common.StringSeparator }, StringSplitOptions.None);

                if (!string.IsNullOrWhiteSpace(parts[0]))
                {
                    PCConfigurationXmlParameters parameters = PCConfigurationXmlParameters.Deserialize(request.Arguments);
                    // A null parse result keeps the three false defaults.
                    if (parameters != null)
                    {
                        includeAgentProxySettings = parameters.IncludeAgentProxySettings;
                        includeAgentSettingsProtectionPassword = parameters.IncludeAgentSettingsProtectionPassword;
                        activeConfigurationOnly = parameters.ActiveConfigurationOnly;
                    }
                }
            }
            PCConfiguration configuration = null;
            if (activeConfigurationOnly)
            {
                // active profile only
                configuration 
                    = RuntimeSettings.GetActiveConfiguration(new ExportSettings
                    {
                        IncludeProxySettings = includeAgentProxySettings,
                        IncludeAgentSettingsProtectionPassword = includeAgentSettingsProtectionPassword
                    });
            }
            else
            {
                // all profiles
                configuration = GetPcConfiguration(includeAgentProxySettings, includeAgentSettingsProtectionPassword);
            }
            // Any failure while building, including in the unguarded sections of
            // GetPcConfiguration, is logged and nothing is sent.
            requestManager.SetPCConfiguration(configuration, activeConfigurationOnly);
        } catch (Exception ex) {
            LogException(ex);
        }  
    }

    /// <summary>
    /// Starts from the active configuration and adds lists of the machine's available items:
    /// services, network interfaces, scheduled tasks, drives, hardware, event log sources, IIS
    /// sites and pools, and AD domains. Only the services and scheduled-task sections catch their
    /// own errors. An exception in any other section ends the whole build and reaches the caller.
    /// </summary>
    private PCConfiguration GetPcConfiguration(bool includeProxySettings, bool includeProtectionPassword)
    {
        PCConfiguration pcConfiguration = RuntimeSettings.GetActiveConfiguration(new ExportSettings { IncludeProxySettings = includeProxySettings, IncludeAgentSettingsProtectionPassword = includeProtectionPassword });

        #region services

        try
        {
            // The list is created before enumeration, so it is empty rather than null if
            // GetServiceControllers throws.
            pcConfiguration.AvailableServices = new List<PCConfigurationService>();

            ServiceController[] services = GetServiceControllers();
            foreach (ServiceController serviceController in services)
            {
                // Per-service guard: a controller whose names cannot be read is logged and
                // skipped, and the remaining services are still listed.
                try
                {
                    PCConfigurationService newService = new PCConfigurationService();
                    newService.Name = serviceController.ServiceName;
                    newService.Description = serviceController.DisplayName;

                    pcConfiguration.AvailableServices.Add(newService);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
        }
        catch (Exception ex) 
        { 
            LogException(ex); 
        }
        #endregion

        #region network interfaces
        pcConfiguration.AvailableNetworkInterfaces = new List<PCConfigurationNetworkInterface>();

        NetworkInterface[] networks = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface info in networks)
        {
            PCConfigurationNetworkInterface newInterface = new PCConfigurationNetworkInterface();
            newInterface.Id = info.Id;
            newInterface.Name = info.Name;
            newInterface.Description = info.Description;

            pcConfiguration.AvailableNetworkInterfaces.Add(newInterface);
        }
        #endregion

        #region Scheduled tasks

         try
        {
            // On failure AvailableScheduledTasks keeps whatever value the active configuration
            // already had.
            pcConfiguration.AvailableScheduledTasks = DataFactory.GetAllTasks().ExistingTasks;

        } catch (Exception exw) {
            LogException(exw);
        }
        #endregion

        #region drives
        pcConfiguration.AvailableHardDrives = DataFactory.GetHardDrives().Drives;
        #endregion

        #region Hardware
        pcConfiguration.AvailableHardwareDevices = DataFactory.GetHardwareInfo(true, RuntimeSettings.DisableHardDiskMonitoring, false).HardwareDevices;
        #endregion

        #region Event log sources
        pcConfiguration.AvailableEventLogSources = ComputerDetails.GetEventLogSources(true);
        #endregion

        #region IIS
        Version iisVersion = RalleZa.Service.Configuration.Management.Factory.GetIISVersion(false);

        // IIS counts as available only when a version is found and the manager initializes and
        // enumerates without error. On every other path the flag is cleared and the info text left
        // empty.
        if (iisVersion == null)
        {
            pcConfiguration.IsIISModuleAvailable = false;
            pcConfiguration.IISModuleInfo = "";
        }
        else
        {
            pcConfiguration.IsIISModuleAvailable = true;
            // For version 8.5 the info text becomes " (Version: 8.5)", with a leading space.
            pcConfiguration.IISModuleInfo = " (Version: " + iisVersion.Major.ToString() + "." + iisVersion.Minor.ToString() + ")";
            if (InitializeIis())
            {
                try
                {
                    foreach (IIISWebSite webSite in iisManager.WebSites)
                    {
                        IISWebSite iisWebSite = new IISWebSite();
                        iisWebSite.Name = webSite.Name;
                        // The cast keeps the numeric State.Id as it is, so each Id maps to the
                        // Status member with the same value; pools below are converted the same
                        // way.
                        iisWebSite.Status = (Status)webSite.State.Id;
                        pcConfiguration.AvailableIISWebSites.Add(iisWebSite);
                    }

                    foreach(IIISApplicationPool appPool in iisManager.ApplicationPools)
                    {
                        IISApplicationPool iisAppPool = new IISApplicationPool();
                        iisAppPool.Name  = appPool.Name;
                        iisAppPool.Status = (Status)appPool.State.Id;
                        pcConfiguration.AvailableIISApplicationPools.Add(iisAppPool);
                    }
                }
                catch 
                {
                    // If enumeration fails part-way, the sites and pools added so far stay in the
                    // lists while the module is reported as unavailable.
                    pcConfiguration.IsIISModuleAvailable = false;
                    pcConfiguration.IISModuleInfo = "";
                }
            }
            else
            {
                pcConfiguration.IsIISModuleAvailable = false;
                pcConfiguration.IISModuleInfo = "";
            }
        }
        #endregion

        #region AD
        // A null AD info string means no AD module; otherwise the text is wrapped in parentheses
        // with a leading space.
        string adVersion = RalleZa.Service.Configuration.Management.Factory.GetADInfo();

        if (adVersion == null)
        {
            pcConfiguration.ADModuleInfo = "";
            pcConfiguration.IsADModuleAvailable = false;
        }
        else
        {
            pcConfiguration.ADModuleInfo = " (" + adVersion + ")";
            pcConfiguration.IsADModuleAvailable = true;

            // The result of EnsureAdReady is not checked. Domains are copied only when the manager
            // exists and reports a non-null list; otherwise AvailableADDomains keeps its value
            // from the active configuration.
            EnsureAdReady();

            if (activeDirectoryManager != null && activeDirectoryManager.Domains != null)
            {
                pcConfiguration.AvailableADDomains = activeDirectoryManager.Domains;
            }
        }
        #endregion

        return pcConfiguration;
    }

    /// <summary>
    /// Generates a new computer identifier and asks the addon manager to refresh its status. The
    /// request is not read, and exceptions are not caught here.
    /// </summary>
    private void ResetComputerIdentifier(Request e)
    {
        DataFactory.ChangeComputerIdentifier();
        AddonManager.RequestStatusRefresh();
    }

    /// <summary>
    /// Arguments hold "messageId&lt;sep&gt;oldDeviceId&lt;sep&gt;newDeviceId", with &lt;sep&gt;
    /// being Common.StringSeparator. Every device whose identifier equals the old one is renamed,
    /// the list is written back, and the command is acknowledged by message id.
    /// </summary>
    private void ReplaceMobileDeviceIdentifier(Request req)
    {
        try
        {
            // A missing separator gives index -1, and Substring then throws. That error, like a
            // non-numeric message id, is logged, and the command is not acknowledged.
            int index = req.Arguments.IndexOf(Common.StringSeparator);

            int msgId = int.Parse(req.Arguments.Substring(0, index));

            string deviceId = req.Arguments.Substring(index + Common.StringSeparator.Length);

            index = deviceId.IndexOf(Common.StringSeparator);

            string oldDeviceId = deviceId.Substring(0, index);

            // Everything after the second separator becomes the new identifier, including any
            // further separators.
            string newDeviceId = deviceId.Substring(index + Common.StringSeparator.Length);

            List<MobileDevice> newList = RuntimeSettings.MobileDevices;

            if ((newList != null) && (newList.Count > 0))
            {
                List<MobileDevice> tempList = new List<MobileDevice>();

                foreach (MobileDevice device in newList)
                {
                    if (device.Identifier == oldDeviceId)
                    {
                        device.Identifier = newDeviceId;
                    }
                    tempList.Add(device);
                }
                // The rebuilt list is assigned through the MobileDevices setter; the matching
                // device objects were already changed in place.
                RuntimeSettings.MobileDevices = tempList;
            }
            // The acknowledgement is sent even when no device list exists or no identifier
            // matched.
            requestManager.AcknowledgeCommandRequest(msgId);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Uninstalls the scheduled tasks and stops the service; a failure to uninstall is logged and
    /// does not prevent stopping.
    /// </summary>
    private void StopAgent()
    {
        try
        {
            LogMessage("Stopping service ...");
            new TaskInstaller(lazyScheduledTasks.Value).Uninstall();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        // When stopWhenDone is set, Stop is not called here; RunService, which sets that flag,
        // calls Stop itself.
        if (!stopWhenDone)
        {
            Stop();
        }
    }

    /// <summary>
    /// Disables the service through RuntimeSettings first, then runs the normal stop path.
    /// </summary>
    private void DisableAndStop()
    {
        LogMessage("Stopping service forcibly ...");
        RuntimeSettings.DisableService();

        StopAgent();
    }

    /// <summary>
    /// Cleans/forcefully stops the service.
    /// </summary>
    private void RunService()
    {
        LogMessage("Cleaning all sub service...");
        try
        {
            // Cancellation is signalled and stopWhenDone is set before any cleanup starts. Any
            // StopAgent call made meanwhile then skips its own Stop.
            SetCancelled(true);
            stopWhenDone = true;

            // Addon settings are read before the credentials are cleared and the agent processes
            // are killed, then applied again afterwards. If reading them fails, ApplySettings
            // receives null.
            Dictionary<AddonType, PersistedAddonSettings> addonSettings = null;
            try
            {
                addonSettings = AddonManager.GetAddonSettings();
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            ClearAccountCredentials();
            KillAgentProcesses();

            try
            {
                AddonManager.ApplySettings(addonSettings);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        finally
        {
            // This finally block uninstalls the scheduled tasks and stops the service even when
            // the cleanup above throws.
            try
            {
                new TaskInstaller(lazyScheduledTasks.Value).Uninstall();
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            Stop();
        }
    }

    /// <summary>
    /// Blanks the stored token, account name and password, turns off the custom server and blanks
    /// its address, then changes the computer identifier.
    /// </summary>
    private void ClearAccountCredentials()
    {
        RuntimeSettings.AuthenticationToken = string.Empty;
        RuntimeSettings.AccountUsername = string.Empty;
        RuntimeSettings.AccountPassword = string.Empty;
        RuntimeSettings.UseCustomServer = false;
        RuntimeSettings.CustomServerAddress = string.Empty;
        RuntimeSettings.ChangeComputerIdentifier();
    }

    /// <summary>
    /// Kills every process returned by GetAgentProcesses. A Kill that throws ends the loop, so the
    /// remaining processes are not killed, and the error is logged.
    /// </summary>
    private void KillAgentProcesses()
    {
        try
        {
            LogMessage(StringResolver.GetString(-3891587));
            Process[] processes = GetAgentProcesses();
            if (processes != null)
            {
                foreach (Process process in processes)
                    process.Kill();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Finds agent client processes by their lower-cased name, so the match ignores case. If
    /// listing processes throws, the matches collected so far are returned; the result is never
    /// null.
    /// </summary>
    private Process[] GetAgentProcesses()
    {
        Process[] p = null;
        List<Process> psintanceOfClient = new List<Process>();

        try
        {
            p = System.Diagnostics.Process.GetProcesses();

            foreach (Process pp in p)
            {
                if (pp.ProcessName.ToLower() == "pelvatomonitorclient")
                {
                    psintanceOfClient.Add(pp);
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        return psintanceOfClient.ToArray();
    }

    private void DoNothing(Request request)
    {
    }

    /// <summary>
    /// Timer fired when its time to check for updates.
    /// </summary>
    private void OnUpdateTimerElapsed(object sender, ElapsedEventArgs e)
    {
        // When no update is attempted, or the update does not succeed, the timer falls back to
        // connecting to the server.
        if (!TryAutoUpdate())
        {
            ConnectToServer();
        }
    }

    /// <summary>
    /// Called when we need to make sure the Agent is updated.
    /// </summary>
    private bool TryAutoUpdate()
    {
        // Passes false so the AutoUpdate setting is honoured; a forced call skips that check.
        return PerformUpdate(false);
    }

    /// <summary>
    /// Checks the server for an update, installs it, and returns the installer's result. It returns
    /// false when auto-update is off and not forced, when a call is already running, or when no
    /// update info comes back. It also returns false while the client process is found, until
    /// failedUpdateAttempts exceeds three; past that, the client processes are killed and the
    /// install goes ahead.
    /// </summary>
    private bool PerformUpdate(bool forceUpdate)
    {
        if (!forceUpdate && !RuntimeSettings.AutoUpdate)
        {
            return false;
        }

        // A plain flag, set below and cleared in finally, makes an overlapping call return false
        // instead of starting a second update.
        if (updateInProgress)
        {
            // don't make it re-entrant.
            return false;
        }

        updateInProgress = true;

        try
        {
            // The updater is created once and kept; its failure handler writes the exception to
            // the event log.
            if (serviceUpdater == null)
            {
                serviceUpdater = new ServiceUpdater();

                serviceUpdater.AddFailureHandler(innerException => { eventLog.WriteEntry(Common.EventLogSource, innerException.ToString(), EventLogEntryType.Error); });
            }

            LogMessage("Checking for update...");

            ServiceUpdateInfo serviceUpdateInfo = null;
            try
            {
                serviceUpdateInfo = requestManager.CheckForUpdate(ReleaseVersion.CurrentVersion);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            // Check if failed to retrieve update info
            if (serviceUpdateInfo == null)
            {
                LogMessage("Failed to check for update.");
                updateInProgress = false;
                return false;
            }

            // Any non-null update info is treated as an update being available.
            eventLog.WriteEntry(Common.EventLogSource, "Update Found.", EventLogEntryType.Information);

            // Determine if has a handle open in order to update.
            var processInfo = GetAgentProcesses();
            // Each time a running client is found, failedUpdateAttempts goes up by one. The first
            // three such attempts return false, and the fourth kills the client processes.
            if (processInfo.Length > 0)
            {
                LogMessage("Monitor Client has been detected.");
                failedUpdateAttempts++;

                if (failedUpdateAttempts > 3)
                {
                    KillAgentProcesses();
                }
                else
                {
                    updateInProgress = false;
                    return false;
                }
            }

            RuntimeSettings.CurrentServiceVersion = "10.X.X.XXX";
            // The install result becomes the return value, which OnUpdateTimerElapsed uses to
            // decide whether to connect to the server.
            return serviceUpdater.InstallUpdate(serviceUpdateInfo, RuntimeSettings.ProxySettings);
        }
        catch (Exception ex)
        {
            LogException(ex);
            HandleErrorCode(ErrorCode.UpdateService, ex);

            return false;
        }
        finally
        {
            // Clearing the flag in finally covers exceptions as well as every early return.
            updateInProgress = false;
        }
    }

    /// <summary>
    /// Arguments hold "account&lt;sep&gt;group": the text before the first Common.StringSeparator
    /// is the account and the rest is the group. A missing separator makes Substring throw, and the
    /// error is logged.
    /// </summary>
    private void AddAdUserToGroup(Request request)
    {
        try
        {
            // EnsureAdReady creates the manager on first use and refreshes its state on later
            // calls. A false result means creation failed, so the command is dropped.
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(Common.StringSeparator);

                string accountIdentity = request.Arguments.Substring(0, index);

                string groupIdentity = request.Arguments.Substring(index + Common.StringSeparator.Length);

                activeDirectoryManager.AddADUserToGroup(accountIdentity, groupIdentity);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// Uses the same "account&lt;sep&gt;group" layout as AddAdUserToGroup, removing the account
    /// from the group.
    /// </summary>
    private void RemoveAdUserFromGroup(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(Common.StringSeparator);

                string accountIdentity = request.Arguments.Substring(0, index);

                string groupIdentity = request.Arguments.Substring(index + Common.StringSeparator.Length);

                activeDirectoryManager.RemoveADUserFromGroup(accountIdentity, groupIdentity);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// Uses the same argument layout as AddAdUserToGroup. Unlike the other AD handlers, it swallows
    /// every exception without logging, including the one thrown when the separator is missing.
    /// </summary>
    private void SetAdUserDefaultGroup(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(Common.StringSeparator);

                string accountIdentity = request.Arguments.Substring(0, index);

                string groupIdentity = request.Arguments.Substring(index + Common.StringSeparator.Length);

                activeDirectoryManager.SetADUserDefaultGroup(accountIdentity, groupIdentity);
            }
        }
        catch
        {
            // Quite some properties throw not supported exception if account is 
            // local account and not AD account
            // therefore hiding exception.
        }
    }
    /// <summary>
    /// Disable, enable and unlock each pass the whole argument string, unchanged, as the user
    /// identity.
    /// </summary>
    private void DisableAdUser(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                activeDirectoryManager.DisableUser(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// The whole argument string is the user identity passed to EnableUser.
    /// </summary>
    private void EnableAdUser(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                activeDirectoryManager.EnableUser(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// The whole argument string is the user identity passed to UnlockUser.
    /// </summary>
    private void UnlockAdUser(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }
            if (activeDirectoryManager != null)
            {
                activeDirectoryManager.UnlockUser(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// Arguments hold "username,password" split at the last comma. So "jdoe,secret" gives jdoe and
    /// secret, and "a,b,c" gives username "a,b" and password "c". A comma can appear in the
    /// username but not in the password.
    /// </summary>
    private void ResetAdUserPassword(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.LastIndexOf(',');

                string username = request.Arguments.Substring(0, index);

                string password = request.Arguments.Substring(index + 1);

                // removing non unicode char
                password = password.Replace(Common.StringSeparator, "");

                // Whether the user must change the password at the next logon comes from the
                // ADRequireChangePasswordOnReset setting.
                activeDirectoryManager.ResetUserPassword(username, password, RuntimeSettings.ADRequireChangePasswordOnReset);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// Arguments hold "username&lt;sep&gt;commandNumber". Separators are turned into '|' before
    /// splitting, so a '|' in the username splits it too. For "jdoe&lt;sep&gt;2" the command is
    /// ADUserCommandType value 2; Enum.ToObject does not check that the number is a defined member.
    /// </summary>
    private void ExecuteAdUserCommand(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                string parameters = request.Arguments.Replace(Common.StringSeparator, "|");

                string[] parts = parameters.Split(new char[] { '|' });

                string username = parts[0];

                int commandType = int.Parse(parts[1]);

                ADUserCommandType type = (ADUserCommandType)Enum.ToObject(typeof(ADUserCommandType), commandType);

                activeDirectoryManager.ExecuteUserCommand(username, type);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    /// <summary>
    /// Arguments hold "username&lt;sep&gt;date"; a blank date passes null to SetUserExpirationDate,
    /// and other text is parsed with the invariant culture.
    /// </summary>
    private void SetAdUserExpiration(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                string parameters = request.Arguments.Replace(Common.StringSeparator, "|");

                string[] parts = parameters.Split(new char[] { '|' });

                string username = parts[0];

                string strDate = parts[1];

                DateTime? date = null;

                if (!string.IsNullOrWhiteSpace(strDate))
                {
                    // Text the invariant culture cannot parse throws FormatException; it is logged
                    // and SetUserExpirationDate is not called.
                    date = DateTime.Parse(strDate, CultureInfo.InvariantCulture);
                }
                activeDirectoryManager.SetUserExpirationDate(username, date);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Reports the forest name, forest mode and domain list read from the freshly refreshed
    /// manager.
    /// </summary>
    private void SendAdDetails(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                ADDetails adDetails = new ADDetails();
                adDetails.ForestName = activeDirectoryManager.ForestName;
                adDetails.ForestMode = activeDirectoryManager.ForestMode;
                adDetails.Domains = activeDirectoryManager.Domains;
                requestManager.SetADDetails(adDetails);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// The whole argument string is the domain whose locked users are collected and sent back.
    /// </summary>
    private void SendLockedAdUsers(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                string domain = request.Arguments;

                ADLockedUsers adLockedUsers = new ADLockedUsers();
                adLockedUsers.DomainName = domain;
                adLockedUsers.Users = activeDirectoryManager.GetLockedUsers(domain);

                requestManager.SetADLockedUsers(adLockedUsers);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Arguments hold "domain,pattern", split on commas and trimmed, so " corp , j* " gives "corp"
    /// and "j*". Fields after a second comma are ignored. A missing comma throws
    /// IndexOutOfRangeException, which is logged. The request's mobile device identifier is copied
    /// into the result.
    /// </summary>
    private void SearchAdUsers(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                string[] parts = request.Arguments.Split(new char[] { ',' });
                string domainName = parts[0];
                string wildCard = parts[1];
                domainName = domainName.Trim();
                wildCard = wildCard.Trim();

                ADUserSearchResult searchResult = new ADUserSearchResult();
                searchResult.DeviceIdentifier = request.MobileDeviceIdentifier;
                searchResult.DomainName = domainName;
                searchResult.Users = activeDirectoryManager.SearchUsersInDomain(domainName, wildCard);

                requestManager.SetADUserSearchResult(searchResult);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Arguments hold "username,domain" split at the first comma, both trimmed: "jdoe, corp" gives
    /// jdoe and corp.
    /// </summary>
    private void GetAdUser(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(',');

                string username = request.Arguments.Substring(0, index).Trim();

                string domain = request.Arguments.Substring(index + 1).Trim();

                ADUser adUser = activeDirectoryManager.GetUser(username, domain);

                requestManager.SetADUser(adUser);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Uses the same "username,domain" layout as GetAdUser, and sends back the user's group
    /// memberships.
    /// </summary>
    private void GetAdUserGroups(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(',');

                string username = request.Arguments.Substring(0, index).Trim();

                string domain = request.Arguments.Substring(index + 1).Trim();

                ADUserGroups groups = activeDirectoryManager.GetAllGroupsForUser(username, domain);

                requestManager.SetADUserGroups(groups);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Uses the same "domain,pattern" layout and trimming as SearchAdUsers, but searches groups
    /// instead of users.
    /// </summary>
    private void SearchAdGroups(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                string[] parts = request.Arguments.Split(new char[] { ',' });
                string domainName = parts[0];
                string wildCard = parts[1];
                domainName = domainName.Trim();
                wildCard = wildCard.Trim();

                ADGroupSearchResult searchResult = new ADGroupSearchResult();
                searchResult.DeviceIdentifier = request.MobileDeviceIdentifier;
                searchResult.DomainName = domainName;
                searchResult.Groups = activeDirectoryManager.SearchGroupsInDomain(domainName, wildCard);

                requestManager.SetADGroupSearchResult(searchResult);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Arguments hold "group,domain" split at the first comma, so "a,b,corp" gives group "a" and
    /// domain "b,corp".
    /// </summary>
    private void GetAdGroup(Request request)
    {
        try
        {
            if (!EnsureAdReady())
            {
                return;
            }

            if (activeDirectoryManager != null)
            {
                int index = request.Arguments.IndexOf(',');

                string groupName = request.Arguments.Substring(0, index).Trim();

                string domain = request.Arguments.Substring(index + 1).Trim();

                ADGroup group = activeDirectoryManager.GetGroup(groupName, domain);

                requestManager.SetADGroup(group);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Initialize the Active Directory Manager and returns it.
    /// (Only Monitor Service local calls)
    /// </summary>
    private IActiveDirectoryManager GetAdManager(bool readADState, bool notify)
    {
        // Unlike the Ensure methods, this does not return the result of initialization. It returns
        // the field as it is, which is null when creation failed.
        InitializeAdManager(readADState, notify);
        return activeDirectoryManager;
    }

    /// <summary>
    /// Initialize the Active Directory Manager and returns if succeeded.
    /// (Only Monitor Service local calls)
    /// </summary>
    private bool EnsureAdManager()
    {
        // Creates the manager if needed without refreshing an existing one.
        return InitializeAdManager(false, true);
    }

    /// <summary>
    /// Initialize the Active Directory Manager and returns if succeeded.
    /// (Making sure to refresh the Manager)
    /// </summary>
    private bool EnsureAdReady()
    {
        // A newly created manager is not refreshed; UpdateState runs only when the manager already
        // existed.
        return InitializeAdManager(true, true);
    }

    /// <summary>
    /// Initialize the Active Directory Manager and returns if succeeded.
    /// </summary>
    private bool InitializeAdManager(bool readADState, bool notify)
    {
        // The manager is created once and kept, and the lock handler is attached only at creation,
        // so it is never attached twice. readADState matters only for an existing manager, and
        // notify only decides whether a creation failure is logged.
        if (activeDirectoryManager == null)
        {
            try
            {
                activeDirectoryManager = RalleZa.Service.Configuration.Management.Factory.GetADManager();

                activeDirectoryManager.OnUsersLocked += (domain, users) =>
                {
                    // Lock events without users, or without a domain name, produce no
                    // notification.
                    if (users == null || users.Length == 0)
                    {
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(domain))
                    {
                        return;
                    }

                    // This notification is built directly rather than through
                    // NotificationsHelpers.CreateNotification with a configuration.
                    RalleZa.Types.Notification notification =
                        new RalleZa.Types.Notification(NotificationType.AD_USER_LOCKED);
                    // One user gives a single-user message with name and domain. Several users
                    // give a title with the count and domain, for example "3", then one item
                    // message per user.
                    if (users.Length == 1)
                    {
                        NotificationMessage titleSingleMsg =
                            new NotificationMessage(
                                NotificationTemplate.AD_USER_LOCKED_SINGLE_USER, new string[] { users[0], domain });
                        notification.AddTitle(titleSingleMsg);
                        notification.AddMessage(titleSingleMsg);
                        ShouldNotify(notification, false);
                    }
                    else
                    {
                        NotificationMessage titleMsg = new NotificationMessage(NotificationTemplate.AD_USER_LOCKED, new string[] { users.Length.ToString(), domain });
                        notification.AddTitle(titleMsg);
                        notification.AddMessage(titleMsg);
                        foreach (string user in users)
                        {
                            notification.AddMessage(new NotificationMessage(NotificationTemplate.AD_USER_LOCKED_ITEM, new string[] { user }));
                        }

                        ShouldNotify(notification, false);
                    }
                };
            }
            catch (Exception ex)
            {
                if (notify)
                {
                    LogException(ex);
                }
                // When the factory call throws, the field stays null, so the next call tries to
                // create the manager again.
                return false;
            }
        }
        else
        {
            if (readADState)
            {
                activeDirectoryManager.UpdateState();
            }
        }

        return true;
    }

    /// <summary>
    /// Turns lock notifications on when the setting asks for them, creating the manager if needed.
    /// Turning them off never creates a manager and does nothing when none exists.
    /// </summary>
    private void UpdateAdLockNotifications()
    {
        if (RuntimeSettings.SendNotificationOnADUserLocked)
        {
            if (EnsureAdManager())
            {
                if (activeDirectoryManager != null)
                {
                    activeDirectoryManager.UserLockNotifications = true;
                }
            }
        }
        else
        {
            if (activeDirectoryManager != null)
            {
                activeDirectoryManager.UserLockNotifications = false;
            }
        }
    }

    /// <summary>
    /// Marks only the first pool whose name matches exactly; a null pool collection makes this a
    /// no-op. The search runs under a lock on the collection itself.
    /// </summary>
    private void MarkAppPoolStopped(string appPoolName)
    {
        if (appPools != null)
        {
            lock (appPools)
            {
                foreach (IIISApplicationPool appPool in
                    appPools)
                {
                    if (appPool.Name == appPoolName)
                    {
                        appPool.MarkAsStopped();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates the IIS manager on first use and refreshes it afterwards. Returns false after
    /// logging when either step throws; a failed creation leaves the field null.
    /// </summary>
    private bool InitializeIis()
    {
        try
        {
            if (iisManager == null)
            {
                iisManager = RalleZa.Service.Configuration.Management.Factory.GetIISManager();
            }
            else
            {
                iisManager.UpdateState();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Acts only if iisManager was already created elsewhere, since this handler does not
    /// initialize it. Exceptions from the manager are not caught here. The whole argument string is
    /// the pool name.
    /// </summary>
    private void StartAppPool(Request request)
    {
        if (iisManager != null)
        {
            iisManager.StartApplicationPool(request.Arguments);
        }
    }

    /// <summary>
    /// Like StartAppPool, this needs an existing iisManager and passes the whole argument string as
    /// the pool name.
    /// </summary>
    private void RecycleAppPool(Request request)
    {
        if (iisManager != null)
        {
            iisManager.RecycleApplicationPool(request.Arguments);
        }
    }

    /// <summary>
    /// Reports the IIS version text, such as "IIS 8.5" or "No version available", together with the
    /// site and pool counts.
    /// </summary>
    private void SendIisDetails(Request request)
    {
        if (!InitializeIis())
        {
            return;
        }

        if (iisManager != null)
        {
            try
            {
                IISDetails iisDetails = new IISDetails();
                iisDetails.Name = "IIS";
                Version iisVersion = RalleZa.Service.Configuration.Management.Factory.GetIISVersion(true);
                if (iisVersion == null)
                {
                    iisDetails.Version = "No version available";
                }
                else
                {
                    iisDetails.Version = "IIS " + iisVersion.Major.ToString() + "." + iisVersion.Minor.ToString();
                }
                iisDetails.WebSitesCount = iisManager.WebSites.Count;
                iisDetails.ApplicationPoolsCount = iisManager.ApplicationPools.Count;
                requestManager.SetIISDetails(iisDetails);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    #endregion
}
