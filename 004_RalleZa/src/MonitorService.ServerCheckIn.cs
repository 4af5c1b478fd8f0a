/*
 * Connects a Windows service to its management server and runs the periodic check-in with that
 * server. TryInitialize runs once per connection: ConnectToServer loads the server info, picks the
 * secure or legacy contract and parses feature flags; then group policy, notifications, module
 * versions and plugins are set up, and mainTimer is enabled last. ApplyGroupPolicy always ends by
 * arming a 30-second timer, and that timer starts the syslog report timer, whose SendSyslogReport
 * builds a multi-line status report from the enabled settings. RunCheckInCycle registers with the
 * server, processes the returned commands and adjusts the poll interval. On errors it uses
 * backoffCount and policyCheckDue to hold back profile reconfiguration. The shared state is
 * serverInfo, which is null until connected, plus the cycleInProgress and syslogReportRunning
 * flags that stop overlapping runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Threading;
using System.ServiceProcess;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Google.Protobuf;
using RalleZa.Types;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.GroupPolicies;
using System.ServiceModel;
using ELLEDEX.Framework.Utils.Security;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Service.Configuration.Networking;

public sealed partial class MonitorService : ServiceBase, RalleZa.Types.IRuleChecker, INotificationFilter, IErrorReporter, ICommandService
{
    #region Public Methods

    /// <summary>
    /// Returns true at once when already connected; otherwise runs the full startup sequence and
    /// returns false only when ConnectToServer fails, so a caller can retry on its next cycle.
    /// </summary>
    private bool TryInitialize()
    {
        // serverInfo is set by ApplyServerInfo inside ConnectToServer, so after one successful
        // call every later call skips the whole sequence.
        if (IsConnected())
            return true;

        if (!ConnectToServer())
            return false;

        //Reset the client since we are going to connect to a new server
        if (SupportedFeatures != null && SupportedFeatures.SupportAdditionalAgentAddress)
            agentAddressConfig.SetEnabled(false);

        // Runs only after a successful connection, so every startup step below can assume server
        // info is loaded.
        InitializeNotificationManager();

        try
        {
            // true runs the policy request on this thread, so the policy is in place before
            // notifications and modules are set up below.
            RefreshGroupPolicy(true);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        // Called after the policy refresh and before the version check, each time a new connection
        // succeeds.
        DataFactory.UpdateOSName();

        // An empty stored version (nothing recorded yet) or one equal to the running version means
        // a normal start; any other value, e.g. stored "1.2" while "1.3" runs, sets isDisabled and
        // skips startup notification and auto-update.
        if (RuntimeSettings.CurrentServiceVersion.Length == 0 || RuntimeSettings.CurrentServiceVersion == ReleaseVersion.CurrentVersion.ToString())
        {
            NotifyStartup();
            TryAutoUpdate();
        }
        else
        {
            isDisabled = true;
        }

        //record the current running version
        string curVersion = ReleaseVersion.CurrentVersion.ToString();
        // This comparison comes after the check above on purpose, so that check still saw the
        // previous version before it is overwritten here.
        if (RuntimeSettings.CurrentServiceVersion != curVersion)
        {
            RuntimeSettings.CurrentServiceVersion = curVersion;
            TraceLog.Trace(StringResolver.GetString(-3860845), StringResolver.GetString(-3885292) + curVersion + StringResolver.GetString(-3885206), false);
        }

        SyncNotifications();
        UpdateModuleVersions();

        EnsureProbeHelper();

        LoadPluginsAsync();

        // The update timer is only turned on once every startup step above has run, so timer ticks
        // never see a half-initialized connection.
        if (!mainTimer.Enabled)
            mainTimer.Enabled = true; //Start the update timer

        return true;
    }

    /// <summary>
    /// Flushes pending module updater events; any failure is logged so the caller keeps running.
    /// </summary>
    private void UpdateModules()
    {
        try
        {
            moduleUpdater.FlushEvents();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Takes an initial process snapshot on a separate lowest-priority thread so service startup is
    /// not held up; every exception is swallowed, including one from creating or starting the
    /// thread.
    /// </summary>
    private void StartProcessesThread()
    {
        try
        {
            startupThread = new Thread(() =>
            {
                try
                {
                    LogMessage(StringResolver.GetString(-3902641));

                    // The snapshot is taken only when process notifications are turned off; with
                    // them on, this thread only writes its two log lines.
                    if (!RuntimeSettings.SendNotificationOnProcesses)
                        systemProcesses.GetProcesses(false);
                }
                catch
                {
                }
                finally
                {
                    // In finally so the end log line is written even when the process query
                    // throws.
                    LogMessage(StringResolver.GetString(-3902539));
                }
            });

            startupThread.Priority = ThreadPriority.Lowest;
            startupThread.Start();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Safe to call repeatedly: a watcher is created only when insert or remove notifications are
    /// enabled and none exists yet, and an existing one is stopped only when both are disabled;
    /// unchanged settings do nothing.
    /// </summary>
    private void SetupUsbWatcher()
    {
        if (RuntimeSettings.GetSendNotificationOnUSBDeviceInsert() || RuntimeSettings.GetSendNotificationOnUSBDeviceRemove())
        {
            if (removableDiskWatcher == null)
            {
                //create a new device watcher
                LogMessage(StringResolver.GetString(-3885220));
                removableDiskWatcher = new RemovableDiskWatcher();
                // The handler is attached before Start so no change raised right after starting is
                // lost.
                removableDiskWatcher.OnDeviceChange += OnDeviceChange;
                removableDiskWatcher.Start();
                LogMessage(StringResolver.GetString(-3885141));
            }
        }
        else if (removableDiskWatcher != null)
        {
            //stop the removable disk watcher
            StopRemovableDiskWatcher();
        }
    }

    /// <summary>
    /// Builds one notification per priority configuration returned by the settings, so an empty
    /// array sends nothing. The insert and remove branches differ only in notification type and
    /// title template.
    /// </summary>
    private void OnDeviceChange(bool isInsert, RemovableDiskWatcher.RemovableDevice device)
    {
        if (isInsert)
        {
            NotificationConfiguration[] configs = RuntimeSettings.GetPrioritySendNotificationOnUSBDeviceInsert();
            foreach (NotificationConfiguration config in configs)
            {
                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.USB_DEVICE_INSERT, config);
                NotificationMessage msgTitle = new NotificationMessage(NotificationTemplate.USB_DEVICE_INSERT_TITLE, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(msgTitle);
                // The same title text is also added as the first message line, ahead of the device
                // details.
                notification.AddMessage(msgTitle);

                // Device caption, volume name and serial are added only when the watcher supplied
                // a device; otherwise the notification carries just the title line.
                if (device != null)
                {
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.DEVICE_CAPTION, device.Caption, device.VolumeName, device.Serial));

                    notification.FillParameters(new UsbDeviceNotification(device.Caption, device.VolumeName, device.Serial));
                }

                ShouldNotify(notification, false);
            }
        }
        else
        {
            NotificationConfiguration[] configs = RuntimeSettings.GetPrioritySendNotificationOnUSBDeviceRemove();
            foreach (NotificationConfiguration config in configs)
            {
                // Mirrors the insert branch with the remove type and title template.
                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.USB_DEVICE_REMOVE, config);
                NotificationMessage msgTitle = new NotificationMessage(NotificationTemplate.USB_DEVICE_REMOVE_TITLE, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(msgTitle);
                notification.AddMessage(msgTitle);

                if (device != null)
                {
                    notification.AddMessage(new NotificationMessage(NotificationTemplate.DEVICE_CAPTION, device.Caption, device.VolumeName, device.Serial));

                    notification.FillParameters(new UsbDeviceNotification(device.Caption, device.VolumeName, device.Serial));
                }

                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// true applies the policy on the caller's thread; false starts it on the task pool and returns
    /// without waiting.
    /// </summary>
    private void RefreshGroupPolicy(bool sync)
    {
        if (sync)
            ApplyGroupPolicy();
        else
            Task.Factory.StartNew(ApplyGroupPolicy);
    }

    /// <summary>
    /// Asks for profile-based policy when the server advertises PolicyProfiles and falls back to
    /// the legacy byte policy only if that call throws ActionNotSupportedException. A null response
    /// ends the method without applying anything. ForcePolicyClean clears the stored policy instead
    /// of applying the new one. Every exit, including early returns and errors, goes through
    /// finally and arms the retry timer.
    /// </summary>
    private void ApplyGroupPolicy()
    {
        try
        {
            LogMessage(StringResolver.GetString(-3885171));

            //Evaluates the policy feature flag to determine whether the server supports the new policy communication or the old
            if (SupportedFeatures?.PolicyProfiles ?? false)
            {
                //When this exception is raised with the requested service doesn't support the policy features we are going to ignore it so the profiles are not going to be loaded
                try
                {
                    GroupPolicyProfilesValue policyProfilesValue = requestManager.GetGroupPolicyProfilesForComputer(RuntimeSettings.GroupPolicySerialNumber);
                    // Returning here still runs the finally block, so the retry timer is armed
                    // even when the server sends no profiles.
                    if (policyProfilesValue == null)
                        return;

                    if (policyProfilesValue.ForcePolicyClean)
                        RuntimeSettings.CleanGroupPolicy();
                    else
                        RuntimeSettings.SetAgentGroupProfiles(policyProfilesValue);
                    // A handled profile response returns here, so the legacy request below runs
                    // only after a not-supported fault or when profiles are not advertised.
                    return;
                }
                catch (ActionNotSupportedException)
                {
                }
            }

            LogMessage(StringResolver.GetString(-3885084));

            //When this exception is raised with the requested service doesn't support the policy features we are going to ignore it so the policy is not going to be loaded
            try
            {
                // Same serial number as the profile request; clean-versus-apply follows the same
                // rule as the profile branch.
                GroupPolicyAgentResponse policy = requestManager.GetGroupPolicyBytesForComputer(RuntimeSettings.GroupPolicySerialNumber);
                if (policy == null)
                    return;

                if (policy.ForcePolicyClean)
                    RuntimeSettings.CleanGroupPolicy();
                else
                    RuntimeSettings.SetAgentGroupPolicy(policy);
            }
            catch (ActionNotSupportedException)
            {
            }
        }
        catch (Exception ex) //keep in mind this is executing inside a task, which isn't allowed to throw anything
        {
            LogException(ex);
        }
        finally
        {
            // Each call creates a new timer and stores it in startupTimer.
            ScheduleGroupPolicyRetry();
        }
    }

    private void ScheduleGroupPolicyRetry()
    {
        // 30 * 1000 ms = 30 seconds before OnGroupPolicyRetryElapsed runs.
        startupTimer = new System.Timers.Timer(30 * 1000); //timeout in 30 seconds
        startupTimer.Elapsed += OnGroupPolicyRetryElapsed;
        startupTimer.Enabled = true;
    }

    /// <summary>
    /// Unhooks and disposes the timer on its first firing so it acts once, then updates the syslog
    /// timer with isTimerUpdate false.
    /// </summary>
    private void OnGroupPolicyRetryElapsed(object sender, ElapsedEventArgs e)
    {
        if (startupTimer != null)
        {
            startupTimer.Enabled = false;
            startupTimer.Elapsed -= OnGroupPolicyRetryElapsed;
            startupTimer.Dispose();
            startupTimer = null;
        }

        // false is the call that sets syslogReportScheduled, which later calls with isTimerUpdate
        // true depend on.
        UpdateSyslogTimer(false);
    }

    /// <summary>
    /// Calls with isTimerUpdate true are ignored until a false call has set syslogReportScheduled.
    /// When reporting is enabled it creates the timer and sends one report at once, or, if the
    /// configured interval changed, restarts the timer with the new interval. When disabled it
    /// disposes any timer. lastPingResult holds the interval in minutes last applied, or -1 when
    /// reporting is off.
    /// </summary>
    private void UpdateSyslogTimer(bool isTimerUpdate)
    {
        //Initializes Syslog report
        if (isTimerUpdate && !syslogReportScheduled)
            return; //prevent double loop

        syslogReportScheduled = true;

        if (RuntimeSettings.GetEnableSyslogReport())
        {
            if (syslogTimer == null)
            {
                int minutes = RuntimeSettings.GetSyslogReportIntervalMinutes();
                // Minutes become milliseconds in int arithmetic, e.g. 15 → 900,000 ms; values
                // above 35,791 minutes overflow, and a zero or negative result makes the Timer
                // constructor throw.
                syslogTimer = new System.Timers.Timer(minutes * 60 * 1000);
                syslogTimer.Elapsed += OnSyslogTimerElapsed;
                syslogTimer.Enabled = true;
                lastPingResult = minutes;
                LogMessage(StringResolver.GetString(-3885114) + minutes.ToString() + StringResolver.GetString(-3885566));
                // The first report goes out right away instead of one full interval after the
                // timer is created.
                SendSyslogReportAsync();
            }
            else
            {
                int minutes = RuntimeSettings.GetSyslogReportIntervalMinutes();
                // Only a real change restarts the timer; e.g. 15 stored and 5 configured sets the
                // interval to 300,000 ms and restarts the countdown.
                if (lastPingResult != minutes)
                {
                    // Disabling before changing the Interval and enabling again restarts the
                    // countdown from the new value.
                    syslogTimer.Enabled = false;
                    syslogTimer.Interval = minutes * 60 * 1000;
                    syslogTimer.Enabled = true;
                    lastPingResult = minutes;
                    LogMessage(StringResolver.GetString(-3885454) + minutes.ToString() + StringResolver.GetString(-3885566));
                }
            }
        }
        else
        {
            // Resetting to -1 makes sure no configured interval matches the stored value while
            // reporting is off.
            lastPingResult = -1;
            if (syslogTimer != null)
            {
                syslogTimer.Stop();
                syslogTimer.Dispose();
                syslogTimer = null;
                LogMessage(StringResolver.GetString(-3885380));
            }
        }
    }

    private void OnSyslogTimerElapsed(object sender, ElapsedEventArgs e)
    {
        SendSyslogReportAsync();
    }

    /// <summary>
    /// Skips a new report while one is still running; the running flag is set by the worker thread
    /// itself, not here.
    /// </summary>
    private void SendSyslogReportAsync()
    {
        if (syslogReportRunning)
        {
            LogMessage(StringResolver.GetString(-3885429));
            return;
        }

        Thread thread = new Thread(SendSyslogReport);
        thread.Priority = ThreadPriority.BelowNormal;
        thread.Start();
    }

    /// <summary>
    /// Pauses the syslog timer while the report is built and sent, collects one line per enabled
    /// category, joins them and sends the result to the custom or default syslog server. finally
    /// clears the running flag and turns the timer back on only if reporting is still enabled.
    /// </summary>
    private void SendSyslogReport()
    {
        try
        {
            LogMessage(StringResolver.GetString(-3885350));

            List<string> parameters = new List<string>();

            syslogTimer.Enabled = false;
            syslogReportRunning = true;

            // A single details snapshot feeds the title, CPU, memory and ping lines, so they all
            // describe the same moment.
            ComputerDetails details = BuildComputerDetails(false);

            string title = StringResolver.GetString(-3886785) + RuntimeSettings.ComputerName + StringResolver.GetString(-3886820) + RuntimeSettings.GroupName + StringResolver.GetString(-3821397) + details.UpTime + StringResolver.GetString(-3886847);

            if (RuntimeSettings.GetEnableSyslogProcessorReport())
                parameters.Add(StringResolver.GetString(-3886734) + details.CPUUsage);

            if (RuntimeSettings.GetEnableSyslogMemoryReport())
                parameters.Add(StringResolver.GetString(-3886752) + details.FreeMemory + StringResolver.GetString(-3886769) + details.TotalMemory);

            if (RuntimeSettings.GetEnableSyslogUsersReport())
            {
                try
                {
                    int count = DataFactory.GetLoggedInUsersCount();
                    // A negative count is reported with a placeholder text instead of the number.
                    parameters.Add(StringResolver.GetString(-3886780) + (count < 0 ? StringResolver.GetString(-3886682) : count.ToString()));
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            if (RuntimeSettings.GetEnableSyslogDiskReport())
            {
                HardDrives drives;
                // Uses the cached drive list when one exists, read under a lock on that object;
                // otherwise the drives are queried fresh for this report.
                if (CachedHardDrives == null)
                    drives = DataFactory.GetHardDrives();
                else
                {
                    lock (CachedHardDrives)
                    {
                        drives = CachedHardDrives;
                    }
                }

                // A null list or null Drives collection just leaves out disk lines.
                if (drives != null && drives.Drives != null)
                {
                    foreach (HardDrive drive in drives.Drives)
                    {
                        parameters.Add(StringResolver.GetString(-3886692) + drive.GetDisplayString() + StringResolver.GetString(-3810640) + drive.FreeSize + StringResolver.GetString(-3886769) + drive.TotalSize);
                    }
                }
            }

            if (RuntimeSettings.GetEnableSyslogNetworkReport())
            {
                NetworkStatuses networkStatuses = DataFactory.GetNetworkStatuses();
                if (networkStatuses != null && networkStatuses.Interfaces != null)
                {
                    foreach (NetworkStatus networkStatus in networkStatuses.Interfaces)
                    {
                        // Blank download or upload rates use the same placeholder text as an
                        // unknown user count.
                        string download = string.IsNullOrWhiteSpace(networkStatus.DownloadPerSecond) ? StringResolver.GetString(-3886682) : networkStatus.DownloadPerSecond;
                        string upload = string.IsNullOrWhiteSpace(networkStatus.UploadPerSecond) ? StringResolver.GetString(-3886682) : networkStatus.UploadPerSecond;
                        parameters.Add(StringResolver.GetString(-3886598) + networkStatus.Name + StringResolver.GetString(-3886623) + networkStatus.IPAddresses + StringResolver.GetString(-3886632) + download + StringResolver.GetString(-3886649) + upload);
                    }
                }
            }

            if (RuntimeSettings.GetEnableSyslogPingReport())
            {
                // A round-trip time of -2 or a null address leaves out the ping line; other
                // negative values print a failure text, and a value of 0 or more, e.g. 23, prints
                // the number followed by a unit suffix.
                if (details.LastPingRoundtripTime != -2 && details.PingAddress != null)
                    parameters.Add(StringResolver.GetString(-3887063) + details.PingAddress + StringResolver.GetString(-3810640) + (details.LastPingRoundtripTime < 0 ? StringResolver.GetString(-3887094) : details.LastPingRoundtripTime.ToString() + StringResolver.GetString(-3860828)));
            }

            // A null pingResults skips the whole section; otherwise each configured device gets a
            // line, with its last result text if one is keyed, else a fixed no-result text.
            if (RuntimeSettings.GetEnableSyslogPingResponseReport() && pingResults != null)
            {
                foreach (PingResponse ping in RuntimeSettings.DevicesPingResponses)
                {
                    if (pingResults.ContainsKey(ping.GetKey()))
                    {
                        PingResponseResult pingResult = pingResults[ping.GetKey()];
                        parameters.Add(StringResolver.GetString(-3887098) + ping.GetFullName() + StringResolver.GetString(-3810640) + pingResult.LastResultText);
                    }
                    else
                    {
                        parameters.Add(StringResolver.GetString(-3887098) + ping.GetFullName() + StringResolver.GetString(-3886995));
                    }
                }
            }

            string message = string.Empty;

            // The separator goes only between entries, e.g. three entries → p0 + sep + p1 + sep +
            // p2; no entries give an empty message.
            for (int i = 0; i < parameters.Count; i++)
            {
                if (i > 0)
                    message += StringResolver.GetString(-3887023);

                message += parameters[i];
            }

            // One flag chooses both server and port, so a custom server is never paired with the
            // default port.
            bool useCustomServer = RuntimeSettings.GetSyslogReportUseCustomServer();
            string server = useCustomServer ? RuntimeSettings.GetSyslogReportCustomServer() : RuntimeSettings.GetSyslogServer();
            int port = useCustomServer ? RuntimeSettings.GetSyslogReportCustomServerPort() : RuntimeSettings.GetSyslogPort();
            SyslogClient syslogClient = new SyslogClient(server, port);
            bool retValue = syslogClient.SendMessageWithTitleAndMultipleLines(RuntimeSettings.ComputerName, RuntimeSettings.GroupName, title, message, NotificationPriority.NORMAL);

            // A failed send is only logged; the next try is the next timer tick.
            if (retValue)
                LogMessage(StringResolver.GetString(-3887032));
            else
                LogMessage(StringResolver.GetString(-3886951));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
        finally
        {
            syslogReportRunning = false;
            // Copied to a local first because UpdateSyslogTimer may set syslogTimer to null from
            // another thread while this one finishes.
            System.Timers.Timer timer = syslogTimer;
            if (timer != null)
                timer.Enabled = RuntimeSettings.GetEnableSyslogReport();
        }
    }

    #endregion

    /// <summary>
    /// Connection state is defined only by serverInfo having been set.
    /// </summary>
    private bool IsConnected()
    {
        return serverInfo != null;
    }

    /// <summary>
    /// Fetches the server info over a temporary connection and releases that connection in finally
    /// on every path. It chooses secure or legacy mode from the build number: in secure mode a
    /// missing agent token requires a sync, and the first connection syncs at once; legacy mode
    /// replaces the info with account server info. It then handles rebranding and feature flags and
    /// returns true whenever info was received, false on null info or an exception.
    /// </summary>
    private bool ConnectToServer()
    {
        // Must be read before ApplyServerInfo sets serverInfo, or every connection would look like
        // a repeat.
        bool firstConnection = !IsConnected();
        ServerConnection connection = CreateConnection(false, null);

        //preload the server info
        try
        {
            //Check if the service can connect to the cloud-service
            LogMessage(StringResolver.GetString(-3886879));
            ServerInfo info = connection.GetServerInfo();
            if (info != null)
            {
                ApplyServerInfo(info);
                // Tested on the info just applied; e.g. build 5 takes the secure path and build 1
                // the legacy path.
                if (serverInfo.BuildNumber != 2011101001 && serverInfo.BuildNumber >= 2) //Use the native WCF
                {
                    RuntimeSettings.Secure = true;
                    // A sync is required exactly when no agent token is stored yet.
                    RuntimeSettings.SyncRequired = RuntimeSettings.AgentToken == null;

                    if (firstConnection)
                        SyncWithServer();
                }
                else
                {
                    RuntimeSettings.Secure = false;
                    RuntimeSettings.SyncRequired = false;
                    // If the account info is null, ApplyServerInfo logs and keeps the info applied
                    // above.
                    ApplyServerInfo(requestManager.GetAccountServerInfo());
                }

                try
                {
                    // Rebranding is checked against the first server info, and any failure is only
                    // logged so feature parsing still runs.
                    CheckRebranding(info);
                }
                catch (Exception ex)
                {
                    LogMessage(StringResolver.GetString(-3886905) + ex.Message);
                }

                try
                {
                    // A parse failure falls into the catch, which resets the features to null and
                    // turns legacy mode off.
                    SupportedFeatures = RalleZa.Types.ServerSupportedFeatures.Parse(info.Features);
                    RuntimeSettings.AgentLegacyMode = SupportedFeatures.IsAgentLegacyMode;

                    //Set the Obvenia EDR feature flag
                    GetDeferredServiceHost().ApplyFeatureFlag(SupportedFeatures.ObveniaEdrSupported);
                    GetBackgroundCheckHost().SetIntegrationStatus(SupportedFeatures.ObveniaEndpointBackupSupported);
                    GetLifetimeScopeHolder().SetEnabled(SupportedFeatures.BitdefenderNewIntegrationSupported);
                }
                catch
                {
                    SupportedFeatures = null;
                    RuntimeSettings.AgentLegacyMode = false;
                }
                // true is returned even when feature parsing failed; only a missing info or an
                // exception gives false.
                return true;
            }
        }
        catch (Exception ex)
        {
            LogMessage(StringResolver.GetString(-3886314) + ex.Message);
        }
        finally
        {
            ReleaseConnection(connection);
        }

        return false;
    }

    /// <summary>
    /// Flags each rebranding part whose server hash is non-blank and differs from the stored hash,
    /// e.g. same logo hash but a new icon hash sets only IconSettings. The rebranding task is
    /// started even when nothing is flagged.
    /// </summary>
    private void CheckRebranding(ServerInfo info)
    {
        // Without applied server info the check is traced and skipped.
        if (serverInfo == null)
        {
            TraceLog.Trace(StringResolver.GetString(-3860845), StringResolver.GetString(-3886239), true);
            return;
        }

        RebrandingSettingsParameters rebranding = new RebrandingSettingsParameters();

        if (!string.IsNullOrWhiteSpace(info.SupportInfoHash) && !info.SupportInfoHash.Equals(RuntimeSettings.SupportInfoHash))
        {
            //Download the support info XML and save it to the local machine
            rebranding.SupportInfo = true;
        }

        if (!string.IsNullOrWhiteSpace(info.LogoHash) && !info.LogoHash.Equals(RuntimeSettings.LogoHash))
        {
            rebranding.LogoSettings = true;
        }

        if (!string.IsNullOrWhiteSpace(info.IconHash) && !info.IconHash.Equals(RuntimeSettings.IconHash))
        {
            rebranding.IconSettings = true;
        }

        StartRebrandingTask(rebranding, info);
    }

    /// <summary>
    /// A null info is traced and leaves the previous server info and intervals unchanged. Otherwise
    /// it stores the info, replaces a non-positive MaxStepBackInterval with 30 on the passed
    /// object, copies the three intervals into the poll fields and recalculates the poll interval.
    /// </summary>
    private void ApplyServerInfo(ServerInfo info)
    {
        if (info == null)
        {
            TraceLog.Trace(StringResolver.GetString(-3860845), StringResolver.GetString(-3886169), true);
            return;
        }

        this.serverInfo = info;

        if (info.MaxStepBackInterval <= 0)
            info.MaxStepBackInterval = 30;

        LogMessage(StringResolver.GetString(-3886099) + info.MinRefreshInterval.ToString() + StringResolver.GetString(-3804262) + info.MaxRefreshInterval.ToString() + StringResolver.GetString(-3804262) + info.MaxStepBackInterval.ToString() + StringResolver.GetString(-3825551));

        //Need to do this since the min refresh interval can be hot updated by the profile
        intervalSeconds = info.MinRefreshInterval;
        maxPollSeconds = info.MaxRefreshInterval;
        longIntervalMinutes = info.MaxStepBackInterval;

        AdjustPollInterval(true);
    }

    /// <summary>
    /// Gets the notifications currently open on the server and blocks repeats of every type that
    /// does not allow repeating. It records the sync time and asks for a ransomware clear when no
    /// ransomware detection is among them. A null response returns early without updating
    /// lastNotificationSync or clearing anything, and errors are logged.
    /// </summary>
    private void SyncNotifications()
    {
        try
        {
            LogMessage(StringResolver.GetString(-3886131));
            Notification[] notifications = requestManager.GetCurrentNotificationsForComputer();
            if (notifications == null)
            {
                LogMessage(StringResolver.GetString(-3886554));
                return;
            }

            int count = 0;
            List<string> notificationIds = new List<string>();
            bool ransomwareProtectionWasTrigger = false;
            foreach (Notification not in notifications)
            {
                if (not != null && not.Identifier != null)
                {
                    // Identifiers that do not parse to a type are left out of the block list by
                    // the type != null check.
                    NotificationType type = NotificationType.Parse(not.Identifier);

                    if (NotificationType.RANSOMWARE_PROTECTION_DETECTION == type)
                    {
                        ransomwareProtectionWasTrigger = true;
                    }

                    if (type != null && !type.AllowRepeating)
                    {
                        notificationIds.Add(not.Identifier);
                        LogMessage(StringResolver.GetString(-3886496) + type.Name + StringResolver.GetString(-3886514));
                    }
                }
            }

            // The filter gets the full list built in this pass.
            notificationFilter.SetNonRepeatingBlocks(notificationIds);
            // RunCheckInCycle compares against this time before retrying profile configuration.
            lastNotificationSync = DateTime.UtcNow;
            LogMessage(StringResolver.GetString(-3886411) + count.ToString() + StringResolver.GetString(-3804262) + notifications.Length.ToString() + StringResolver.GetString(-3825551));

            if (!ransomwareProtectionWasTrigger)
            {
                RequestRansomwareClear();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Two separate try blocks, so a failed server module version update does not stop the addon
    /// manager from starting.
    /// </summary>
    private void UpdateModuleVersions()
    {
        try
        {
            GetModuleDownloader().UpdateAvailableServerModuleVersions(false);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            LogMessage(StringResolver.GetString(-3886456));
            AddonManager.TryStart(requestManager);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Runs addon health checks and logs any failure instead of throwing.
    /// </summary>
    private void ReleaseModules()
    {
        try
        {
            AddonManager.RunHealthChecks();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns at once when a cycle is running, the server can't be reached, secure mode is still
    /// unknown, or a required sync fails. Otherwise it registers with the server, processes the
    /// returned commands and adjusts the poll interval. Each error raises backoffCount and turns
    /// off policyCheckDue; each success lowers the count and turns policyCheckDue back on when it
    /// reaches zero.
    /// </summary>
    private void RunCheckInCycle()
    {
        //This method process messages that are critical for the service functionality
        if (cycleInProgress || (!IsConnected() && !TryInitialize())) //we couldn't connect to the server
            return;

        //At first connection, we need to confirm secure mode so the agent knows which contract to use
        if (!RuntimeSettings.Secure.HasValue) //we don't have the correct binding
            return;

        // A sync is attempted before cycleInProgress is set, and the cycle ends if it fails.
        if (RuntimeSettings.SyncRequired && !SyncWithServer())
            return; //if the sync fails, get out now

        cycleInProgress = true;

        bool doResync = false;

        if (policyCheckDue)
        {
            // e.g. last sync at 10:00 and now 10:31 gives 31 > 30, so the startup task may run; at
            // 10:20 the flag stays set for a later cycle.
            if ((DateTime.UtcNow - lastNotificationSync).TotalMinutes > 30) //After 30 minutes of not receiving an error, we can retry reconfigure when needed
            {
                policyCheckDue = false;
                //Reset the profile configure count to attempt to retry
                if (Interlocked.Exchange(ref policyTaskStarted, 1) != 1)
                    Task.Run(RunStartupAsync);
            }
        }

        try
        {
            DateTime startTime = DateTime.Now;

            Request[] commands = null;

            string currentMessageId = RuntimeSettings.ComputerIdentifier;

            DateTime stepStart = DateTime.Now;
            // true means the computer info changed and this cycle sends a full registration
            // instead of a short online call.
            bool isSyncCall = ComputerInfoChanged();
            VLog(string.Format(StringResolver.GetString(-3886355), (DateTime.Now - stepStart).TotalMilliseconds));

            stepStart = DateTime.Now;
            List<RemoteDeviceBase> devices = GetOnlineDevicesInSubnet();
            string devicesTrace = string.Format(StringResolver.GetString(-3883725), (DateTime.Now - stepStart).TotalMilliseconds);
            VLog(devicesTrace);

            // Secure mode always uses RegisterSystem; legacy mode tries the combined call only
            // when devices were found and falls back below.
            if (RuntimeSettings.Secure.Value)
            {
                stepStart = DateTime.Now;
                SystemRegistration registration = BuildSystemRegistration(devices, isSyncCall);
                string registrationTrace = string.Format(StringResolver.GetString(-3883769), isSyncCall, (devices != null ? devices.Count.ToString() : StringResolver.GetString(-3883617)), (DateTime.Now - stepStart).TotalMilliseconds);
                VLog(registrationTrace);

                stepStart = DateTime.Now;
                RalleZa.Types.Requests requests = requestManager.RegisterSystem(registration);
                string registerTrace = string.Format(StringResolver.GetString(-3883628), (DateTime.Now - stepStart).TotalMilliseconds);
                VLog(registerTrace);
                //check if the requests object has errors
                if (requests == null || !requests.Validate(registration.AgentRequestIdentifier, currentMessageId))
                    throw new Exception(StringResolver.GetString(-3883540));

                commands = requests.Commands;

                //Reset the resync count
                resyncFaultCount = 0;
            }
            else
            {
                //Don't register offline devices unless this is a sync call
                bool syncSuccessful = false;
                try
                {
                    // False for both null and empty lists, which leaves syncSuccessful false and
                    // forces the fallback.
                    if (devices?.Count > 0)
                    {
                        stepStart = DateTime.Now;
                        commands = RegisterOnlineOrSystem(isSyncCall, currentMessageId, devices, out syncSuccessful);
                        string onlineTrace = string.Format(StringResolver.GetString(-3883572), syncSuccessful, isSyncCall, (devices != null ? devices.Count.ToString() : StringResolver.GetString(-3883617)), (DateTime.Now - stepStart).TotalMilliseconds);
                        VLog(onlineTrace);
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }

                // Also reached when RegisterOnlineOrSystem threw, since syncSuccessful is only set
                // after a successful call.
                if (!syncSuccessful)
                {
                    stepStart = DateTime.Now;
                    commands = RegisterOnlineRequests(isSyncCall, currentMessageId);
                    string requestsTrace = string.Format(StringResolver.GetString(-3883961), isSyncCall, (DateTime.Now - stepStart).TotalMilliseconds);
                    VLog(requestsTrace);
                }
            }

            TimeSpan elapsed = DateTime.Now - startTime;
            // Logs a warning when the registration steps together take 4 seconds or more.
            if (elapsed.TotalSeconds >= 4)
            {
                //Report a warning if this took longer than the expected max time
                LogMessage(StringResolver.GetString(-3883795) + elapsed.TotalMilliseconds.ToString() + StringResolver.GetString(-3860828) + (isSyncCall ? StringResolver.GetString(-3883831) : string.Empty));
            }

            // Runs only when the cycle sent a full registration.
            if (isSyncCall)
            {
                OnlineRegistered = true;
                EnforceAuthToken();
            }

            // The forced refresh is cleared only after ProcessRequests returns, so if it throws
            // the flag stays set for the next cycle.
            ProcessRequests(commands, forceNotificationRefresh);
            forceNotificationRefresh = false;

            RegisterNetworkInterfaces();

            AdjustPollInterval(false);

            // e.g. after two failures backoffCount is 2; two later successful cycles take it to 1
            // and then 0, and the second one turns policyCheckDue on again.
            if (backoffCount > 0)
            {
                backoffCount--;
                if (backoffCount <= 0)
                {
                    backoffCount = 0;
                    policyCheckDue = true;
                }
            }
        }
        catch (FaultException<ResyncMessageSecurityFault> fsrx)
        {
            // The first resync fault after a success triggers one immediate retry; a second one in
            // a row is logged and slows polling. resyncFaultCount is reset only on a successful
            // secure registration.
            if (resyncFaultCount > 0)
            {
                //We don't raise to its normal level, on the first time we receive, we want to be resync automatically, possible the previous connection was closed.
                LogException(fsrx);
                IncreasePollInterval();
            }
            else
            {
                doResync = true;
            }

            resyncFaultCount++;
            backoffCount++; //use the error back-off mechanism to ensure the configure profile command won't happen right away
            policyCheckDue = false; //since we got an error, make sure to disable the configure profiles command until the back-off mechanism allows it again
        }
        catch (Exception ex)
        {
            // Any other error is logged, polling slows down and the back-off count grows, the same
            // as a repeated resync fault.
            LogException(ex);
            IncreasePollInterval();
            //Since this is probable one profile failing to configure, let's use the error back-off mechanism
            backoffCount++;
            policyCheckDue = false; //since we got an error, make sure to disable the configure profiles command until the back-off mechanism allows it again
        }
        finally
        {
            // Cleared before the resync below, otherwise the nested call would see a cycle in
            // progress and return.
            cycleInProgress = false;
        }

        //Put this separate outside the try since it needs to be executed at the end from a new thread (otherwise this thread will never end)
        if (doResync)
        {
            // The retry runs after finally; because resyncFaultCount is now above zero, a second
            // fault in the nested call is logged instead of recursing again.
            RunCheckInCycle();
        }
    }

    /// <summary>
    /// Each registration gets a new GUID, which the response must echo. Computer information and
    /// the network device list, sorted by Identifier and serialized with protobuf, are added only
    /// on a sync call, so other calls send just the identifiers.
    /// </summary>
    private SystemRegistration BuildSystemRegistration(List<RemoteDeviceBase> devices, bool isSyncCall)
    {
        string messageId = System.Guid.NewGuid().ToString();

        SystemRegistration registration = new SystemRegistration();
        registration.SystemIdentifier = RuntimeSettings.ComputerIdentifier;
        registration.AgentRequestIdentifier = messageId;

        if (isSyncCall)
        {
            registration.System = BuildComputerInformation();

            if (devices != null)
            {
                NetworkDeviceInformationList infoList = new NetworkDeviceInformationList();
                // Sorting by Identifier makes the serialized list come out the same for the same
                // set of devices, whatever order discovery returned them in.
                infoList.List.Add(devices.Select(m => m.GetInformation()).OrderBy(m => m.Identifier));
                registration.NetworkDeviceRegistrations = infoList.ToByteArray();
            }
        }

        return registration;
    }

    /// <summary>
    /// On a sync call it sends a full system registration and checks its response; otherwise it
    /// sends the short online call. syncSuccessful is set only after the chosen call returns, so an
    /// exception leaves it unset for the caller, which falls back to RegisterOnlineRequests.
    /// </summary>
    private Request[] RegisterOnlineOrSystem(bool isSyncCall, string messageId, List<RemoteDeviceBase> devices, out bool syncSuccessful)
    {
        Request[] commands;
        if (isSyncCall)
        {
            SystemRegistration registration = BuildSystemRegistration(devices, true);
            RalleZa.Types.Requests requests = requestManager.RegisterSystem(registration);

            //Validate if the system registration response is valid.
            if (requests == null || !requests.Validate(registration.AgentRequestIdentifier, RuntimeSettings.ComputerIdentifier))
                throw new Exception(StringResolver.GetString(-3883540));

            // The response is checked with the computer identifier read again from the settings at
            // this point.
            commands = requests.Commands.ToArray();
        }
        else
        {
            commands = requestManager.RegisterOnline();
        }

        syncSuccessful = true;

        return commands;
    }

    /// <summary>
    /// Fallback path: a sync call goes through SendRegistration(false), any other call through the
    /// short online request.
    /// </summary>
    private Request[] RegisterOnlineRequests(bool isSyncCall, string messageId)
    {
        Request[] commands;
        if (isSyncCall)
        {
            commands = SendRegistration(false);
        }
        else
        {
            commands = requestManager.RegisterOnline();
        }

        return commands;
    }

    /// <summary>
    /// Turns on authentication token enforcement once the token is in use; the change is one-way,
    /// and nothing here turns it off again.
    /// </summary>
    private void EnforceAuthToken()
    {
        if (!RuntimeSettings.UseAuthenticationToken)
            return;

        // Already on, so the setting is not written again.
        if (RuntimeSettings.EnforceAuthenticationToken)
            return;

        RuntimeSettings.EnforceAuthenticationToken = true;
    }
}
