/*
 * Handles the service's lifecycle and event callbacks and turns several monitored conditions into
 * notifications. Covered are plugin unloading, SSL certificate expiry, unreachable websites, power
 * changes, shutdown, Windows session changes and file or folder changes. Most notification
 * builders follow the same path: check a RuntimeSettings switch, build a Notification (usually
 * with an event key of the type text plus a hash of the watched object), add a template message as
 * title and body, and pass it to ShouldNotify with false. ConfigureFileWatchers subscribes the
 * file handlers and DetachFileWatchers removes them again; OnStop calls DetachFileWatchers within
 * a long run of separately guarded teardown steps. Shared state includes clientPlugins,
 * fileWatcher, consoleSessionId and the running and cancelled flags.
 */
using ELLEDEX.Framework.Utils;
using RalleZa.Client;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.Common;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using Notification = RalleZa.Types.Notification;
using System;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// Detaches the service's callbacks from a plugin and removes it from clientPlugins under a
    /// lock, then logs the result. Only when the plugin was actually in the list does it start the
    /// plugin's PluginUnloaded callback on its own thread, so this method does not wait for it. It
    /// returns true only when Remove succeeded and nothing in the outer block threw. A null plugin
    /// returns false at once, with no log entry.
    /// </summary>
    private bool UnloadPlugin(ClientPlugin plugin)
    {
        if (plugin == null)
        {
            return false;
        }
        // The name is read outside the try, so an exception from GetPluginName goes straight to
        // the caller instead of being logged here.
        string pluginName = plugin.GetPluginName();
        LogMessage(StringResolver.GetString(-3888953) + pluginName + StringResolver.GetString(-3888650) + plugin.GetType().FullName + StringResolver.GetString(-3820032));
        bool removed = false;
        try
        {
            // All seven callback subscriptions are removed before the list removal, so the
            // plugin's events no longer reach the service's handlers while it is being unloaded.
            plugin.OnGetValueForKey -= GetPluginValue;
            plugin.OnSetValueForKey -= SetPluginValue;
            plugin.OnTrace -= TracePluginMessage;
            plugin.OnNotificationAdded -= OnPluginNotificationAdded;
            plugin.OnCanSendNotifications -= CanSendNotifications;
            plugin.OnCanSendNotification -= CanSendNotification;
            plugin.OnComputerInfo -= GetComputerInfo;

            System.Version version = null;
            // Errors from GetPluginVersion are swallowed. The version only feeds the log line, and
            // a failing or null result falls back to 1.0, so a logged 1.0 may mean the version was
            // unavailable.
            try
            {
                version = plugin.GetPluginVersion();
            }
            catch
            {
            }
            if (version == null)
            {
                version = new System.Version(1, 0);
            }

            // Remove reports whether the plugin was present. A second unload of the same plugin
            // therefore gets false, logs the other message and skips the unload callback.
            lock (clientPlugins)
            {
                removed = clientPlugins.Remove(plugin);
            }

            // The two log lines differ only in their final resolved suffix, which distinguishes a
            // removed plugin from one that was not found.
            if (removed)
            {
                LogMessage(StringResolver.GetString(-3807248) + pluginName + StringResolver.GetString(-3889094) + version.ToString() + StringResolver.GetString(-3888338));
            }
            else
            {
                LogMessage(StringResolver.GetString(-3807248) + pluginName + StringResolver.GetString(-3889094) + version.ToString() + StringResolver.GetString(-3888376));
            }

            if (removed)
            {
                // A failure to create or start the thread is ignored, and the method still returns
                // true because the plugin has already left the list.
                try
                {
                    // The plugin is passed as the thread's start argument and cast back inside the
                    // lambda. The thread is not marked IsBackground, so it is a foreground thread,
                    // and the process does not end while PluginUnloaded is still running.
                    Thread unloadThread = new Thread(state =>
                    {
                        ClientPlugin unloadedPlugin = state as ClientPlugin;
                        if (unloadedPlugin != null)
                        {
                            unloadedPlugin.PluginUnloaded();
                        }
                    });
                    unloadThread.Priority = ThreadPriority.BelowNormal;
                    unloadThread.Start(plugin);
                }
                catch
                {
                }
            }
        }
        catch (Exception error)
        {
            // Any exception from unsubscribing, removal, logging or thread setup ends here as
            // false, even when it is raised after the list removal has already taken place.
            removed = false;
            LogMessage(StringResolver.GetString(-3888307) + pluginName + StringResolver.GetString(-3888862) + error.ToString());
        }
        return removed;
    }

    private void SetPortStatuses(PortStatuses statuses)
    {
        portStatuses = statuses;
    }

    /// <summary>
    /// Reports a certificate as expired or as about to expire, and only when a certificate is given
    /// and SendNotificationOnSSLCertificateExpiration is on. When expired, days is read as days
    /// since expiry; otherwise as days left. Expired certificates are reported regardless of any
    /// threshold. Certificates that will expire are reported only when days is at or below
    /// NotificationOnSSLCertificateExpirationDays.
    /// </summary>
    private void NotifySslCertificate(SSLCertificate certificate, bool expired, int days)
    {
        if (certificate != null && RuntimeSettings.SendNotificationOnSSLCertificateExpiration)
        {
            if (expired)
            {
                // The key formats a resolved pattern with the notification type and the
                // certificate's hash key. The expired and will-expire cases therefore produce
                // different keys for the same certificate.
                string eventKey = string.Format(StringResolver.GetString(-3852848), NotificationType.SSL_CERTIFICATE_HAS_EXPIRED, certificate.GetHaskKey());
                Notification notification = new Notification(NotificationType.SSL_CERTIFICATE_HAS_EXPIRED, eventKey, null);
                // days 0 picks the "today" template and 1 picks "yesterday". Any other value,
                // negatives included, uses the days-ago template with days as an extra argument;
                // for example, 5 passes the certificate text and "5".
                if (days == 0)
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_HAS_EXPIRED_TODAY, certificate.ToString());
                    notification.AddTitle(message);
                    notification.AddMessage(message);
                }
                else if (days == 1)
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_HAS_EXPIRED_YESTERDAY, certificate.ToString());
                    notification.AddTitle(message);
                    notification.AddMessage(message);
                }
                else
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_HAS_EXPIRED_DAYS_AGO, certificate.ToString(), days.ToString());
                    notification.AddTitle(message);
                    notification.AddMessage(message);
                }
                ShouldNotify(notification, false);
                // Returning here keeps an expired certificate from also producing a will-expire
                // notification below.
                return;
            }

            string willExpireKey = string.Format(StringResolver.GetString(-3852848), NotificationType.SSL_CERTIFICATE_WILL_EXPIRE, certificate.GetHaskKey());
            // The will-expire notification is built before the threshold test and is simply
            // dropped when days is larger than the threshold.
            Notification willExpireNotification = new Notification(NotificationType.SSL_CERTIFICATE_WILL_EXPIRE, willExpireKey, null);
            // Example: with a threshold of 14, days 10 sends the in-days template with "10", days
            // 14 still sends, and days 20 sends nothing.
            if (RuntimeSettings.NotificationOnSSLCertificateExpirationDays >= days)
            {
                // The same three-way choice as the expired branch, using the today, tomorrow and
                // in-days templates.
                if (days == 0)
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_WILL_EXPIRE_TODAY, certificate.ToString());
                    willExpireNotification.AddTitle(message);
                    willExpireNotification.AddMessage(message);
                }
                else if (days == 1)
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_WILL_EXPIRE_TOMORROW, certificate.ToString());
                    willExpireNotification.AddTitle(message);
                    willExpireNotification.AddMessage(message);
                }
                else
                {
                    NotificationMessage message = new NotificationMessage(NotificationTemplate.SSL_CERTIFICATE_WILL_EXPIRE_IN_DAYS, certificate.ToString(), days.ToString());
                    willExpireNotification.AddTitle(message);
                    willExpireNotification.AddMessage(message);
                }
                ShouldNotify(willExpireNotification, false);
            }
        }
    }

    /// <summary>
    /// Builds one notification for an unreachable website when one is given and
    /// SendNotificationOnWebSiteNotAvailable is on. The key joins the type text, a resolved
    /// separator and the URL's hash key, so repeated failures of the same URL share one key.
    /// FillParametersString attaches the URL as notification parameters. The template receives the
    /// site name, URL, computer name, group name and the URL's status string.
    /// </summary>
    private void NotifyWebSiteUnavailable(WebUrl webUrl)
    {
        if (webUrl != null && RuntimeSettings.SendNotificationOnWebSiteNotAvailable)
        {
            string eventKey = NotificationType.WEB_SITE_ERROR.ToString() + StringResolver.GetString(-3832586) + webUrl.GetHaskKey();
            Notification notification = new Notification(NotificationType.WEB_SITE_ERROR, eventKey, null);
            WebsiteNotification parameters = new WebsiteNotification(webUrl.Url);
            NotificationExtensions.FillParametersString(notification, parameters);
            NotificationMessage message = new NotificationMessage(NotificationTemplate.WEB_SITE_IS_NOT_AVAILABLE,
                webUrl.Name, webUrl.Url, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, webUrl.StatusString);
            notification.AddTitle(message);
            notification.AddMessage(message);
            ShouldNotify(notification, false);
        }
    }

    /// <summary>
    /// Runs the service stop. It sets cancellation, clears running and lastCheckTime, and then
    /// stops subsystems one by one, each in its own try so one failure does not skip the rest. The
    /// first group logs its exceptions; most later steps swallow theirs silently. The outer catch
    /// handles the few unguarded calls, and when one of them throws, every step after it and the
    /// closing log line are skipped.
    /// </summary>
    protected override void OnStop()
    {
        LogMessage(StringResolver.GetString(-3888239));
        // Cancellation and the running flag are set before any teardown starts, and lastCheckTime
        // is cleared along with them.
        SetCancelled(true);

        running = false;
        lastCheckTime = null;

        try
        {
            try { GetModuleDownloader().Dispose(); } catch (Exception error) { LogException(error); }
            try { DataFactory.StopComputerInformationUpdater(); } catch (Exception error) { LogException(error); }
            try { DataFactory.CloseHardwareInfo(); } catch (Exception error) { LogException(error); }
            try { TerminateAllConsoleSessions(); } catch (Exception error) { LogException(error); }
            try { TerminateAllPowerShellSessions(); } catch (Exception error) { LogException(error); }
            try { StopRemovableDiskWatcher(); } catch (Exception error) { LogException(error); }
            try { StopUserSessionTask(); } catch (Exception error) { LogException(error); }
            try { StopRemoteDesktopTask(); } catch (Exception error) { LogException(error); }
            try { UpdateModules(); } catch (Exception error) { LogException(error); }
            try { StopServer(); } catch (Exception error) { LogException(error); }
            try { StopUserServer(); } catch (Exception error) { LogException(error); }
            try { DetachFileWatchers(); } catch (Exception error) { LogException(error); }
            try { StopScomManager(); } catch (Exception error) { LogException(error); }
            try { DisposeVMwareConnection(); } catch (Exception error) { LogException(error); }
            try { DisposeXenServerConnection(); } catch (Exception error) { LogException(error); }
            try { StopSnmpMonitor(); } catch (Exception error) { LogException(error); }
            try { StopWsbController(); } catch (Exception error) { LogException(error); }
            try { StopSecurityCenterMonitoring(); } catch (Exception error) { LogException(error); }
            try { StopEraManager(); } catch (Exception error) { LogException(error); }
            try { StopStorageCraftMonitoring(); } catch (Exception error) { LogException(error); }
            try { StopSqlServerMonitoring(); } catch (Exception error) { LogException(error); }
            try { StopHyperVMonitoring(); } catch (Exception error) { LogException(error); }
            try { DisposeAutomationTaskRunner(); } catch {}
            try { DisposeAdHocScriptRunner(); } catch {}
            try { AddonManager.AbortAll(); } catch {}
            try { agentAddressConfig.Refresh(); } catch {}
            // ReleaseDiscoveryManager has no try of its own. An exception from it jumps to the
            // outer catch and skips all remaining steps, including the deployment manager and
            // publisher disposal.
            ReleaseDiscoveryManager();
            try
            {
                // ThreadState is a bit field, so each state is tested with a mask. Abort is
                // requested only for a thread that has started and has not already stopped, been
                // aborted or had an abort requested.
                if (startupThread != null)
                {
                    if ((startupThread.ThreadState & ThreadState.Aborted) != ThreadState.Aborted &&
                        (startupThread.ThreadState & ThreadState.Stopped) != ThreadState.Stopped &&
                        (startupThread.ThreadState & ThreadState.Unstarted) != ThreadState.Unstarted &&
                        (startupThread.ThreadState & ThreadState.AbortRequested) != ThreadState.AbortRequested)
                    {
                        startupThread.Abort();
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (deploymentManager != null)
                {
                    // The handler is removed through a new delegate for the same method. Delegate
                    // equality compares target and method, so this matches the one added earlier.
                    deploymentManager.RemoveStatusChangedHandler(new DeploymentManager.StatusChangedHandler(RequestDiscoveryStatusUpdate));
                    if (discoveryStatusPublisher != null)
                    {
                        // The manager is unregistered from the status publisher before it is
                        // disposed, so the publisher no longer holds a disposed manager as a
                        // requester.
                        discoveryStatusPublisher.UnregisterStatusRequester(deploymentManager);
                    }
                    deploymentManager.Dispose();
                }
            }
            catch
            {
            }
            try
            {
                // The publisher is disposed only after the deployment manager has been
                // unregistered from it above.
                if (discoveryStatusPublisher != null)
                {
                    discoveryStatusPublisher.Dispose();
                }
            }
            catch { }

            // Like ReleaseDiscoveryManager, this call is unguarded and relies on the outer catch.
            ReleaseNetworkDiscoveryManager();

            try
            {
                if (networkStatusPublisher != null)
                {
                    networkStatusPublisher.Dispose();
                }
            }
            catch { }

            try { StopListening(); } catch {}

            // The null-conditional calls turn absent components into no-ops instead of exceptions.
            try { probeHelper?.Dispose(); } catch { }
            try { requestManager?.Stop(); } catch { }
            ExecutionUtils.DoSafe(StopTimer);
            try { networkOrchestrator?.Dispose(); } catch { }
            // Both calls share one try, so if DisposeInstallTaskHandler throws, StopInstaller does
            // not run.
            try { DisposeInstallTaskHandler(); GetBackgroundCheckHost().StopInstaller(); } catch { }
            LogMessage(StringResolver.GetString(-3888132));
        }
        catch (Exception error)
        {
            LogException(error);
        }
    }

    /// <summary>
    /// Reacts to Windows session events, but only outside pre-Vista systems and while
    /// DisableUserSessionTask is off. On a console disconnect it binds the report scheduler to the
    /// session. On a console or remote connect, or on a logon, it starts a helper executable from
    /// the application folder into that session through CreateProcessAsSystem, and then reconnects
    /// reporting, binds the remote watcher or moves the main form. A remote disconnect is
    /// acknowledged to the remote watcher. Exceptions are logged, and user command tasks still run
    /// afterwards when refreshOnSession is set.
    /// </summary>
    protected override void OnSessionChange(SessionChangeDescription changeDescription)
    {
        base.OnSessionChange(changeDescription);
        try
        {
            LogMessageAsError(StringResolver.GetString(-3888155) + changeDescription.SessionId.ToString() + StringResolver.GetString(-3888192) + changeDescription.Reason.ToString());
            if (!WinUtils.IsPreVistaOS() && !RuntimeSettings.DisableUserSessionTask)
            {
                // The entry assembly's folder, passed through CorrectPath, is used both as the
                // prefix of the helper's executable path and as a later argument to
                // CreateProcessAsSystem.
                string applicationPath = IOOperations.CorrectPath(IOOperations.ExtractPath(Assembly.GetEntryAssembly().Location));

                if (changeDescription.Reason == SessionChangeReason.ConsoleDisconnect)
                {
                    reportScheduler.Bind(communicationServer, changeDescription.SessionId);
                }
                else if (changeDescription.Reason == SessionChangeReason.ConsoleConnect ||
                    changeDescription.Reason == SessionChangeReason.RemoteConnect)
                {
                    // Remote connects also overwrite consoleSessionId, so after one it holds the
                    // remote session's id, and the logon check below compares against that.
                    consoleSessionId = changeDescription.SessionId;
                    LogMessage(string.Format(StringResolver.GetString(-3888585), changeDescription.SessionId));

                    // The connect and logon launches differ only in the third argument: true here,
                    // false for logon. The call's result is logged with the session id.
                    var agent =
                        UserSessionManager.CreateProcessAsSystem(
                            applicationPath + StringResolver.GetString(-3888519),
                            (uint)changeDescription.SessionId,
                            true,
                            applicationPath,
                            null,
                            true,
                            false,
                            false);

                    LogMessage(string.Format(StringResolver.GetString(-3888531), changeDescription.SessionId, agent));

                    // Console connects reconnect report scheduling to the session; remote connects
                    // go to the remote session watcher instead.
                    if (changeDescription.Reason == SessionChangeReason.ConsoleConnect)
                    {
                        reportScheduler.ReconnectUserSession(communicationServer, changeDescription.SessionId);
                    }
                    else if (changeDescription.Reason == SessionChangeReason.RemoteConnect)
                    {
                        // The ?. skips the bind when remoteSessionWatcher is null.
                        remoteSessionWatcher?.Value.BindServer(communicationServer, changeDescription.SessionId);
                    }
                }
                else if (changeDescription.Reason == SessionChangeReason.SessionLogon)
                {
                    LogMessage(string.Format(StringResolver.GetString(-3888481), changeDescription.SessionId));

                    var agent =
                        UserSessionManager.CreateProcessAsSystem(
                            applicationPath + StringResolver.GetString(-3888519),
                            (uint)changeDescription.SessionId,
                            false,
                            applicationPath,
                            null,
                            true,
                            false,
                            false);

                    LogMessage(string.Format(StringResolver.GetString(-3888403), changeDescription.SessionId, agent));

                    // When no connect event has been seen yet, the console session id is fetched
                    // once and cached. Example: with a cached id of 1, a logon in session 1 moves
                    // the main form and a logon in session 2 does not.
                    if (!consoleSessionId.HasValue)
                    {
                        consoleSessionId = (int)UserSessionManager.GetConsoleSessionId();
                    }

                    if (consoleSessionId.Value == changeDescription.SessionId)
                    {
                        if (communicationServer != null)
                        {
                            communicationServer.MoveMainFormToNewDesktop();
                            LogMessage(string.Format(StringResolver.GetString(-3885797), changeDescription.SessionId));
                        }
                    }
                }
                else
                {
                    // Any other reason is ignored unless it is a remote disconnect.
                    if (changeDescription.Reason == SessionChangeReason.RemoteDisconnect)
                    {
                        remoteSessionWatcher?.Value.Acknowledge(changeDescription.SessionId);
                    }
                }
            }
        }
        catch (Exception error)
        {
            LogException(error);
        }
        // This sits outside the try, so it also runs when the session branch was skipped or threw.
        if (refreshOnSession)
        {
            RunUserCommandTasks();
        }
    }

    /// <summary>
    /// Creates the file watcher and subscribes the eight handlers only on the first call. Later
    /// calls reuse it, so the handlers are not subscribed twice, and only pass the current watch
    /// list on. With SendFileWatchNotifications off, null is passed in place of
    /// RuntimeSettings.FileWatches.
    /// </summary>
    private void ConfigureFileWatchers()
    {
        if (fileWatcher == null)
        {
            fileWatcher = new FileFolderWatcher();
            fileWatcher.OnFileAttributesChanged += HandleFileAttributesChanged;
            fileWatcher.OnFileWriteDateChanged += HandleFileWriteDateChanged;
            fileWatcher.OnFileAccessDateChanged += HandleFileAccessDateChanged;
            fileWatcher.OnFileSecurityChanged += HandleFileSecurityChanged;
            fileWatcher.OnFileSizeChanged += HandleFileSizeChanged;
            fileWatcher.OnFileNameChanged += HandleFileNameChanged;
            fileWatcher.OnFileCreated += HandleFileCreated;
            fileWatcher.OnFileDeleted += HandleFileDeleted;
            LogMessage(StringResolver.GetString(-3885741));
        }
        fileWatcher.UpdateWatchers(RuntimeSettings.SendFileWatchNotifications ? RuntimeSettings.FileWatches : null);
    }

    /// <summary>
    /// Handles power broadcasts. Suspend resets hardware state and then sends one notification per
    /// configuration from GetPrioritySendNotificationOnSuspend. Any of the three resume statuses
    /// sends one wake-up notification per configuration. A power status change or low battery runs
    /// alertSender if one exists. An empty configuration list sends nothing. The result always
    /// comes from the base implementation.
    /// </summary>
    protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
    {
        LogMessage(StringResolver.GetString(-3885987) + powerStatus.ToString());
        if (powerStatus == PowerBroadcastStatus.Suspend)
        {
            // Hardware state is reset before the suspend notifications are built.
            ResetHardwareState();

            // send notification
            foreach (NotificationConfiguration nc in RuntimeSettings.GetPrioritySendNotificationOnSuspend())
            {
                // These notifications come from NotificationsHelpers with the configuration entry,
                // not from a key built here as in the file and certificate handlers.
                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SUSPEND, nc);
                NotificationMessage message = new NotificationMessage(NotificationTemplate.MACHINE_IS_ENTERING_LOW_POWER,
                    RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);

                ShouldNotify(notification, false);
            }
        }
        if (powerStatus == PowerBroadcastStatus.ResumeAutomatic ||
            powerStatus == PowerBroadcastStatus.ResumeCritical || powerStatus == PowerBroadcastStatus.ResumeSuspend)
        {
            // send notification
            foreach (NotificationConfiguration nc in RuntimeSettings.GetPrioritySendNotificationOnWakeUp())
            {
                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.WAKE_UP, nc);
                NotificationMessage message = new NotificationMessage(NotificationTemplate.MACHINE_IS_WAKING_UP_FROM_LOW_POWER,
                    RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);

                ShouldNotify(notification, false);
            }
        }
        if (powerStatus == PowerBroadcastStatus.PowerStatusChange ||
            powerStatus == PowerBroadcastStatus.BatteryLow
            )
        {
            alertSender?.Run();
        }
        return base.OnPowerEvent(powerStatus);
    }

    /// <summary>
    /// Handles system shutdown. It first sets AddonRebootCompleted and clears
    /// PatchingCanRebootOnSchedule, then sends one shutdown notification per configuration. After
    /// that it disables the data collection and heartbeat timers, disposes notificationFilter and
    /// sets cancellation. None of these steps has its own try, so an exception in one skips all
    /// those after it.
    /// </summary>
    protected override void OnShutdown()
    {
        LogMessage(StringResolver.GetString(-3885914));

        RuntimeSettings.AddonRebootCompleted = true;
        RuntimeSettings.PatchingCanRebootOnSchedule = false;

        foreach (NotificationConfiguration nc in RuntimeSettings.GetPrioritySendNotificationOnShutDown())
        {
            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SHUTDOWN, nc);
            NotificationMessage message = new NotificationMessage(NotificationTemplate.MACHINE_IS_LEAVING_RUNNING_MODE,
                RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(message);
            notification.AddMessage(message);

            ShouldNotify(notification, false);
        }

        // The timers are disabled only after the shutdown notifications have been passed to
        // ShouldNotify.
        dataCollectionTimer.Enabled = false;
        heartbeatTimer.Enabled = false;

        notificationFilter.Dispose();
        SetCancelled(true);
    }

    /// <summary>
    /// All eight file handlers follow this shape. They recheck the global
    /// SendFileWatchNotifications switch and a null watch, then require the watch's flag for their
    /// own kind of change. The key joins FILE_FOLDER_CHANGED, a separator that each handler looks
    /// up from its own entry, and the watch's path hash, so repeated events of one kind on one path
    /// share a key. The priority is taken from the watch's matching per-kind priority, and the body
    /// ends with the read-help template.
    /// </summary>
    private void HandleFileAttributesChanged(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            // The event firing is not enough on its own: the watch's AttributesChanged flag must
            // also be true.
            if (changedWatch.AttributesChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885654) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.AttributesChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape as the attributes handler, gated by WriteDateChanged and using the write-date
    /// template and WriteDateChangedPriority.
    /// </summary>
    private void HandleFileWriteDateChanged(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.WriteDateChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885658) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.WriteDateChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_WRITE_DATE, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape, gated by AccessDateChanged and using the access-date template and
    /// AccessDateChangedPriority.
    /// </summary>
    private void HandleFileAccessDateChanged(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.AccessDateChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885679) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.AccessDateChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_ACCESS_DATE, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape, gated by SecurityChanged and using the security template and
    /// SecurityChangedPriority.
    /// </summary>
    private void HandleFileSecurityChanged(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.SecurityChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885684) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.SecurityChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_SECURITY, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape, gated by SizeChanged and using the size template and SizeChangedPriority.
    /// </summary>
    private void HandleFileSizeChanged(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.SizeChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885576) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.SizeChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_SIZE, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape as the other file handlers, gated by NameChanged. It adds one extra body line
    /// built from the new file path, placed between the main message and the read-help line.
    /// </summary>
    private void HandleFileNameChanged(FileWatch changedWatch, string oldFilePath, string newFilePath, string oldName, string newName)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.NameChanged)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885589) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.NameChangedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_NAME, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                // The detail line names where the item now lives, since the main message shows the
                // watch's own path.
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_NAME_DETAIL, newFilePath));
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape, gated by Created and using the created-item template and CreatedPriority.
    /// </summary>
    private void HandleFileCreated(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.Created)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885593) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.CreatedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_CREATED_ITEM, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Same shape, gated by Deleted and using the deleted-item template and DeletedPriority.
    /// </summary>
    private void HandleFileDeleted(FileWatch changedWatch)
    {
        if ((RuntimeSettings.SendFileWatchNotifications) && (changedWatch != null))
        {
            if (changedWatch.Deleted)
            {
                string eventKey = NotificationType.FILE_FOLDER_CHANGED.ToString() + StringResolver.GetString(-3885604) + changedWatch.GetPathHash();
                Notification notification = new Notification(NotificationType.FILE_FOLDER_CHANGED, eventKey, changedWatch.DeletedPriority);
                NotificationMessage message =
                    new NotificationMessage(NotificationTemplate.FILE_OR_FOLDER_WAS_CHANGED_DELETED_ITEM, changedWatch.Path,
                        RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.FOLDER_WATCH_NOTIFICATION_READ_HELP));
                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Removes all eight handlers before disposing the watcher, so no change event reaches the
    /// service during or after disposal. Nulling the field makes a repeat call a no-op and lets
    /// ConfigureFileWatchers build and subscribe a fresh watcher later.
    /// </summary>
    private void DetachFileWatchers()
    {
        if (fileWatcher != null)
        {
            fileWatcher.OnFileAttributesChanged -= HandleFileAttributesChanged;
            fileWatcher.OnFileWriteDateChanged -= HandleFileWriteDateChanged;
            fileWatcher.OnFileAccessDateChanged -= HandleFileAccessDateChanged;
            fileWatcher.OnFileSecurityChanged -= HandleFileSecurityChanged;
            fileWatcher.OnFileSizeChanged -= HandleFileSizeChanged;
            fileWatcher.OnFileNameChanged -= HandleFileNameChanged;
            fileWatcher.OnFileCreated -= HandleFileCreated;
            fileWatcher.OnFileDeleted -= HandleFileDeleted;
            fileWatcher.Dispose();
            fileWatcher = null;
            LogMessage(StringResolver.GetString(-3885623));
        }
    }

    /// <summary>
    /// Logs before and after ShutDown, then clears the field so a second call does nothing. If
    /// ShutDown throws, the field stays set and the second log line is skipped; the exception
    /// reaches the caller, which in OnStop logs it.
    /// </summary>
    private void StopRemovableDiskWatcher()
    {
        if (removableDiskWatcher != null)
        {
            LogMessage(StringResolver.GetString(-3886036));
            removableDiskWatcher.ShutDown();
            removableDiskWatcher = null;
            LogMessage(StringResolver.GetString(-3885957));
        }
    }
}
