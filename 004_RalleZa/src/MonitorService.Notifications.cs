/*
 * Adds notification plumbing, error reporting and request handlers for network interfaces, ports,
 * printers and SCOM to the monitor service. CreateNotificationManager builds one
 * NotificationManager, kept in notificationFilter, that fans out to a dispatcher plus syslog,
 * PagerDuty and Zendesk notifiers, and can replay queued notifications. Alerts raised here pass
 * through ShouldNotify, which overrides their priority from RuntimeSettings before handing them to
 * that filter. Port checks keep per-port outage start times in portDownSince. Most command
 * handlers parse request.Arguments, call a lazily created manager and push results through
 * requestManager, logging failures instead of throwing.
 */
using RalleZa.Client;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Integration.PagerDuty;
using RalleZa.Service.Configuration.Management;
using RalleZa.Service.Configuration.Management.SCOM;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;
using Notification = RalleZa.Types.Notification;
using NotificationPriority = RalleZa.Types.NotificationPriority;
using RalleZa.Types.Profiles;
using RalleZa.Types.Profiles.Settings;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    // Misc #
    #region Etti #

    private void RegisterNetworkInterfaces()
    {

        // Any failure from reading the interfaces or sending them is only logged, so the caller
        // never sees an exception from this method.
        try
        {
            NetworkInterfaceAddress[] NetworkAddresses = DataFactory.GetNetworkInterfaces();

            NetworkInterfacesData oNetworkInterfacesData = new NetworkInterfacesData
            {
                NetworkInterfaces = NetworkAddresses
            };

            // All interface addresses go to the server in a single NetworkInterfacesData payload
            // rather than one call per interface.
            requestManager.RegisterNetworkInterfacesV2(oNetworkInterfacesData);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region Error Handlers #

    /// <summary>
    /// Sends only the ports that are still configured, so statuses for ports dropped from
    /// RuntimeSettings.PortList are not reported.
    /// </summary>
    private void ReportPortStatuses(Request request)
    {
        try
        {
            string ComputerIdentifier = RuntimeSettings.ComputerIdentifier;
            PortStatuses PortStatuses1 = FilterRegisteredPorts(portStatuses);

            requestManager.SetPortStatuses(ComputerIdentifier, PortStatuses1);
        }
        catch (Exception ex)
        {
            LogException(ex);
            // After logging, the failure also goes to error reporting under SendPortStatuses, and
            // that code is reported at most once (see HandleErrorCodeWithMessage).
            HandleErrorCode(ErrorCode.SendPortStatuses, ex);
        }
    }

    /// <summary>
    /// Returns a new PortStatuses holding the returned entries that equal a configured port.
    /// Results follow PortList order, with at most one match per configured port. Example: PortList
    /// [80, 443] and returned [443, 22, 80] give [80, 443].
    /// </summary>
    private PortStatuses FilterRegisteredPorts(PortStatuses returnedPortStatuses)
    {
        PortStatuses result = new PortStatuses();

        if (returnedPortStatuses == null)
        {
            // A null input yields an empty result rather than null, so callers can send it without
            // a null check.
            return result;
        }

        // Locks the instance passed in, so any code that also locks that instance cannot change
        // its Ports while they are being enumerated.
        lock (returnedPortStatuses)
        {
            List<PortStatus> activePorts = RuntimeSettings.PortList;

            foreach (PortStatus activePort in activePorts)
            {
                foreach (PortStatus returnedPortStatus in returnedPortStatuses.Ports)
                {
                    if (activePort.Equals(returnedPortStatus))
                    {
                        result.Ports.Add(returnedPortStatus);
                        // The break stops after the first match, so duplicate returned entries for
                        // one configured port are added only once.
                        break;
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Raises PORT_NOT_AVAILABLE alerts for ports that have stayed inaccessible longer than a
    /// profile's PortInterval (minutes). Only profiles that enable the setting and define an
    /// interval take part. The first failed check only records the start time, and later checks
    /// compare elapsed time against each profile's interval.
    /// </summary>
    private void NotifyInaccessiblePorts()
    {
        try
        {
            ProfileSettingsWithMetadata<PerformanceSettings>[] trackablePerformanceSettings = RuntimeSettings.PerformanceSettings
                .Where(e => e.Settings.SendNotificationOnPortNotAccessible == true && e.Settings.PortInterval.HasValue).ToArray();

            // Nothing is tracked when no profile asks for port alerts, so portDownSince is neither
            // set nor cleared in that case.
            if (trackablePerformanceSettings.Length != 0 && portStatuses != null)
            {
                foreach (var port in portStatuses.Ports)
                {
                    // The key identifies a port by number, host and protocol. Example: port 443 on
                    // remote host srv1 gives "443|srv1|" followed by the protocol text, and a
                    // local port uses "local" as the host part.
                    string portKey = port.Number + "|" + (port.LocalComputer ? "local" : port.RemoteComputer) + "|" + port.ProtocolType;

                    if (port.Status == PortStatusType.Accessible)
                    {
                        // Clearing the entry restarts timing, so a later outage is measured from
                        // its own start and not from an earlier one.
                        portDownSince[portKey] = null;
                    }
                    else
                    {
                        var startTime = (DateTime?)portDownSince[portKey];

                        // A null entry means no outage start is recorded yet. The first
                        // inaccessible check only stamps the UTC time and sends nothing.
                        if (startTime == null || !startTime.HasValue)
                        {
                            portDownSince[portKey] = DateTime.UtcNow;
                            continue;
                        }

                        TimeSpan timeDiff = DateTime.UtcNow - startTime.Value;

                        // Each qualifying profile is checked on its own. Example: a port down for
                        // 10 minutes notifies a profile with interval 5 and skips one with
                        // interval 15. While the port stays down past the interval, every later
                        // call notifies again, and any suppression of repeats is left to the
                        // notification filter.
                        foreach (var setting in trackablePerformanceSettings)
                        {
                            int interval = setting.Settings.PortInterval.Value;

                            if (timeDiff.TotalMinutes < interval)
                            {
                                continue;
                            }

                            NotificationType alertType = NotificationType.PORT_NOT_AVAILABLE;
                            // A profile-specific priority wins, otherwise the alert type's default
                            // priority is used. ShouldNotify may still replace it with a global
                            // override.
                            NotificationPriority priority  = setting.Settings.PrioritySendNotificationOnPortNotAccessible ?? alertType.DefaultPriority;
                            var description = string.Format(NotificationManager.PortNotAccessibleAlertDescription, alertType, portKey, priority);

                            var notification = NotificationsHelpers.CreateNotification(alertType, description, priority, setting);

                            // An empty or whitespace remote name is treated as the local computer
                            // for the notification parameters.
                            string computerName = string.IsNullOrWhiteSpace(port.RemoteComputer) ? "local" : port.RemoteComputer;
                            PortNotification portInfo = new PortNotification(port.Number, computerName);
                            notification.FillParametersString(portInfo);

                            NotificationMessage notificationMessage = new NotificationMessage(NotificationTemplate.ALERT_DESCRIPTION_WITH_SCHEDULE_DEFINITION, new string[] { port.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                            notification.AddTitle(notificationMessage);
                            notification.AddMessage(notificationMessage);

                            // The bool result is ignored here, and the notification is sent in the
                            // foreground (background = false).
                            ShouldNotify(notification, false);
                        }
                    }
                }
            }


        }
        catch (Exception ex)
        {
            LogException(ex);
            HandleErrorCode(ErrorCode.PortCheck, ex);
        }
    }

    /// <summary>
    /// Returns false for a null notification. Otherwise the result is whatever the filter's
    /// AddNotification returns, after any configured priority override has replaced the
    /// notification's own priority.
    /// </summary>
    public bool ShouldNotify(Notification notification, bool background = false)
    {
        if (notification == null)
        {
            return false;
        }

        var priority = GetNotificationPriority(notification.Type, notification.Priority);

        // A null override keeps the priority already on the notification, so types without a
        // global setting keep their own priority.
        if (priority.HasValue)
        {
            notification.Priority = priority.Value;
        }

        return notificationFilter.AddNotification(notification, background);
    }

    /// <summary>
    /// Maps each listed notification type to its global priority setting in RuntimeSettings. Types
    /// not listed, and any exception while reading settings, yield null, which means no override.
    /// </summary>
    private static NotificationPriority? GetNotificationPriority(NotificationType notificationType, NotificationPriority notificationPriority)
    {
        try
        {
            NotificationPriority? priority;

            // Both SSL certificate types share a single priority setting, so warning and expiry
            // cannot be prioritised separately.
            if (notificationType == NotificationType.SSL_CERTIFICATE_WILL_EXPIRE || notificationType == NotificationType.SSL_CERTIFICATE_HAS_EXPIRED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnSSLCertificateExpiration;
            }
            else if (notificationType == NotificationType.WEB_SITE_ERROR)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnWebSiteNotAvailable;
            }
            else if (notificationType == NotificationType.AD_USER_LOCKED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnADUserLocked;
            }
            else if (notificationType == NotificationType.EXCHANGE_DATABASE_MOUNTED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnExchangeDatabaseMounted;
            }
            else if (notificationType == NotificationType.EXCHANGE_DATABASE_DISMOUNTED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnExchangeDatabaseDismounted;
            }
            else if (notificationType == NotificationType.EXCHANGE_QUEUE_HIGH_SIZE)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnExchangeHighQueueSize;
            }
            else if (notificationType == NotificationType.HYPERV_REPLICATION_CRITICAL)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnHyperVReplicationCritical;
            }
            else if (notificationType == NotificationType.HYPERV_REPLICATION_WARNING)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnHyperVReplicationWarning;
            }
            else if (notificationType == NotificationType.IIS_WEB_SITE_STOPPED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnIISWebSiteStop;
            }
            else if (notificationType == NotificationType.IIS_APP_POOL_STOPPED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnIISAppPoolStop;
            }
            else if (notificationType == NotificationType.SCOM_ALERTS_TRIGGERED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnSCOMAlerts;
            }
            else if (notificationType == NotificationType.SCOM_WARNINGS_TRIGGERED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnSCOMWarnings;
            }
            else if (notificationType == NotificationType.WIN_SERVER_BACKUP_SUCCEEDED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnBackupSuccess;
            }
            else if (notificationType == NotificationType.WIN_SERVER_BACKUP_FAIL)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnBackupFailure;
            }
            else if (notificationType == NotificationType.VMWARE_ALARMS_TRIGGERED)
            {
                priority = RuntimeSettings.PriorityMonitorVMwareAlarms;
            }
            else if (notificationType == NotificationType.VMWARE_WARNINGS_TRIGGERED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnVMwareWarnings;
            }
            else if (notificationType == NotificationType.AMAZON_ALARMS_TRIGGERED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnAmazonAlarmsTriggered;
            }
            else if (notificationType == NotificationType.ERA_CLIENT_THREAT)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnERAClientThreat;
            }
            else if (notificationType == NotificationType.SQL_SERVER_LONG_QUERY_EXECUTION_TIME)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnSqlServerLongQueryExecutionTime;
            }
            else if (notificationType == NotificationType.SQL_SERVER_HIGH_DATABASE_SIZE)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnSqlServerHighDatabaseSize;
            }
            else if (notificationType == NotificationType.STORAGECRAFT_FAILED_BACKUPS)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups;
            }
            else if (notificationType == NotificationType.STORAGECRAFT_SUCCESSFUL_BACKUPS)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups;
            }
            else if (notificationType == NotificationType.STORAGECRAFT_LICENSE_EXPIRATION)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration;
            }
            else if (notificationType == NotificationType.WSUS_SYNCHRONIZATION_FINISHED)
            {
                priority = RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization;
            }
            else
            {
                priority = null;
            }

            return priority;
        }
        catch (Exception ex)
        {
            LogException(ex);
            return null;
        }
    }

    /// <summary>
    /// The trace handler, maintenance-mode check and computer id are passed as delegates so current
    /// RuntimeSettings values are read when they are called, not captured now. The returned manager
    /// is discarded because it is also stored in notificationFilter.
    /// </summary>
    private void InitializeNotificationManager()
    {
        Action<string, string> SenderHandler = (message, details) => TraceLog.Trace(message, details);

        CreateNotificationManager(()=>RuntimeSettings.GetMaintenanceMode(), SenderHandler, ()=>RuntimeSettings.ComputerIdentifier, true);
    }

    #endregion

    #region Event Handlers #

    /// <summary>
    /// Builds the notification manager once and returns the existing one on later calls, so the
    /// parameters of a later call have no effect. Handlers are passed in the order dispatcher,
    /// syslog, PagerDuty, Zendesk. Each Create*Client method also caches its own instance.
    /// </summary>
    private NotificationManager CreateNotificationManager(Func<bool> getIsInMaintenanceMode, Action<string, string> tracer, Func<string> getComputerId, bool sendFromQueue)
    {
        if (notificationFilter!=null)
        {
            return notificationFilter;
        }
        
        // The dispatcher gets requestManager through a lambda, so it uses whatever instance the
        // field holds when it runs rather than the one present at construction.
        var incidentManager = new NotificationDispatcher(()=>requestManager, getComputerId, tracer);
        var notificationHandlers = new INotificationChannel[] {incidentManager, CreateAlertRouter(), CreatePagerDutyClient(), CreateZendeskClient()};
        notificationFilter = new NotificationManager(getIsInMaintenanceMode, eventLog, tracer, HandleErrorCode, notificationHandlers, true);

        // Replay starts only after notificationFilter is assigned, because each replayed
        // notification is routed through ShouldNotify, which uses the filter.
        if (sendFromQueue)
        {
            StartNotificationSink(incidentManager);
        }
        
        return notificationFilter;
    }

    /// <summary>
    /// Takes the dispatcher's recent notifications and re-submits each one through ShouldNotify on
    /// the thread pool. The loop does not wait for them, so they may finish in any order. A null
    /// list means nothing to replay.
    /// </summary>
    private void StartNotificationSink(NotificationDispatcher incidentManager)
    {
        try
        {
            var notificationsFromQueue = incidentManager.GetRecentNotifications();
            if (notificationsFromQueue == null)
            {
                return;
            }

            foreach (var notification in notificationsFromQueue)
            {
                // The local copy keeps each queued task bound to its own notification.
                var n = notification;
                Task.Run(() =>
                {
                    LogMessage(string.Format("Applying notification from queue ({0}:{1}:{2})", n.Identifier, n.Type.Description, n.Type.NativeValue));
                    ShouldNotify(n);
                });
            }
        }
        catch (Exception ex)
        {
            // Only failures while fetching or scheduling are caught here. Exceptions inside the
            // Task.Run work are not caught by this block.
            LogMessage(string.Format(Resources.TrySendNotifications_faild, ex));
        }
    }

    /// <summary>
    /// Creates the Zendesk notifier on first use and caches it in the cpuMonitor field, which later
    /// calls return unchanged.
    /// </summary>
    private ZendeskNotifier CreateZendeskClient()
    {
        if (cpuMonitor != null)
        {
            return cpuMonitor;
        }

        // Configuration is passed as a delegate rather than a value, so the notifier can read
        // current settings whenever it invokes it.
        Func<ZendeskConfiguration> getSettings = () => RuntimeSettings.GetZendeskConfiguration();

        cpuMonitor = new ZendeskNotifier(getSettings, (m, s) => TraceLog.Trace(m, s, false));
        return cpuMonitor;
    }

    private PagerDutyNotifier CreatePagerDutyClient()
    {
        if (pagerDutyClient!=null)
        {
            return pagerDutyClient;
        }

        Func<PagerdutyConfiguration> getSettings = () => RuntimeSettings.GetPagerdutyConfiguration() ;

        // Only the message argument is logged, and the second tracer argument is dropped.
        pagerDutyClient=new PagerDutyNotifier(getSettings, (m, s) => LogMessage(m));

        return pagerDutyClient;
    }

    /// <summary>
    /// Builds and caches the syslog notifier. Its settings come from DelegateCache through a
    /// delegate, so they are fetched when the notifier calls it.
    /// </summary>
    private SyslogNotifier CreateAlertRouter()
    {
        if (alertRouter != null)
        {
            return alertRouter;
        }

        Func<SyslogNotifier.SyslogSettings> getSettings = () => DelegateCache.Instance.CreateSyslogSettings();

        alertRouter = new SyslogNotifier(getSettings, (m, s) => LogMessage(m));
        return alertRouter;
    }

    #endregion

    #region Command Handlers #

    /// <summary>
    /// Relies on the notification manager having been created first, because notificationFilter is
    /// used without a null check.
    /// </summary>
    private void UnblockAllNotifications(Request request)
    {
        notificationFilter.UnblockAllNonRepeatingNotification();
    }

    /// <summary>
    /// Issues the notificationsSender to discard notifications until the received time. 
    /// </summary>
    private void BlockNotifications(Request request)
    {
        // Arguments must be a positive whole number of minutes, e.g. "15" blocks until local time
        // now plus 15 minutes. Empty, non-numeric, zero or negative values are ignored without any
        // log or error.
        if (!string.IsNullOrWhiteSpace(request.Arguments))
        {
            try
            {
                var blockIntervalInMinutes = int.Parse(request.Arguments.Trim());

                if (blockIntervalInMinutes <= 0)
                {
                    throw new Exception();
                }

                notificationFilter.BlockNotifications(DateTime.Now.AddMinutes(blockIntervalInMinutes));
            }
            catch
            {}
        }
    }
    
    /// <summary>
    /// Issues the notificationsSender to resume it's normal operation - i.e. unblock notification sending
    /// </summary>
    private void AllowNotifications(Request request)
    {
        notificationFilter.AllowNotifications();
    }

    /// <summary>
    /// First unblocks the non-repeating notification keyed by the raw argument string. It then
    /// parses the type to run type-specific clean-up: plugin callbacks for PLUGIN_ONCE, and a
    /// ransomware clear request for RANSOMWARE_PROTECTION_DETECTION.
    /// </summary>
    private void UnblockNotificationType(Request request)
    {
        notificationFilter.UnblockNonRepeatingNotification(request.Arguments);

        try
        {

            NotificationType notificationType = NotificationType.Parse(request.Arguments);

            string parameters = null;
            
            if (notificationType != null)
            {
                if (notificationType == NotificationType.PLUGIN_ONCE)
                {
                    // Removes the type prefix to get "<plugin full type name>[|parameters]".
                    // Example: "<native>|Ns.MyPlugin|disk C" becomes "Ns.MyPlugin|disk C".
                    string argument = request.Arguments.Replace(NotificationType.PLUGIN_ONCE.NativeValue + "|", null);
                    ClientPlugin plugin = null;

                    // Locks clientPlugins so that other code locking it cannot change the list
                    // during the search.
                    lock (clientPlugins)
                    {
                        foreach (ClientPlugin clientPlugin in clientPlugins)
                        {
                            string fullName = clientPlugin.GetType().FullName;

                            // Matching is by prefix, and the first plugin whose full type name
                            // starts the argument is chosen.
                            if (argument.StartsWith(fullName))
                            {
                                plugin = clientPlugin;
                                // Parameters are whatever follows "fullName|", e.g. "disk C" from
                                // the example above. With no "|" after the name, null is passed to
                                // the plugin.
                                parameters = argument.StartsWith(fullName + "|") ? argument.Replace(fullName + "|", string.Empty) : null;

                                break;
                            }
                        }
                    }

                    if (plugin != null)
                    {
                        // Plugin callbacks run on their own below-normal-priority thread, so a
                        // slow plugin does not hold up this handler. Their exceptions are logged
                        // on that thread.
                        Thread thread = new Thread(new ParameterizedThreadStart(dynamic => 
                        {
                            try
                            {
                                Tuple<ClientPlugin, string> pluginInfo = (Tuple<ClientPlugin, string>)dynamic;

                                pluginInfo.Item1.NotificationDeleted();
                                pluginInfo.Item1.NonRepeatingNotificationDeleted(pluginInfo.Item2);
                            }
                            catch (Exception ex)
                            {
                                LogException(ex);
                            }
                        }));

                        thread.Priority = ThreadPriority.BelowNormal;
                        // The plugin and parameters go in as a Tuple because
                        // ParameterizedThreadStart takes a single object argument.
                        thread.Start(Tuple.Create(plugin, parameters));
                    }
                }

                if (notificationType == NotificationType.RANSOMWARE_PROTECTION_DETECTION)
                {
                    RequestRansomwareClear();
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region Error Handlers #

    /// <summary>
    /// Reports an unclassified exception under GeneralMonitorError, so only the first such
    /// exception is sent (see HandleErrorCodeWithMessage).
    /// </summary>
    public bool HandleException(Exception exception)
    {
        return this.HandleErrorCode(ErrorCode.GeneralMonitorError, exception);
    }

    public bool HandleErrorCode(ErrorCode eventId, Exception exception)
    {
        return HandleErrorCodeWithMessage(eventId, exception, null);
    }
    
    /// <summary>
    /// Returns false when error reporting is disabled or the report fails, and true when it is sent
    /// or deliberately suppressed. CommunicationError is sent at most once per 30 minutes, e.g.
    /// reported at 10:00, suppressed at 10:20, reported at 10:31. Every other code is sent only the
    /// first time errorCodes sees it.
    /// </summary>
    public bool HandleErrorCodeWithMessage(ErrorCode eventId, Exception exception, string eventDescription)
    {
        if (!RuntimeSettings.ErrorReporting)
        {
            return false;
        }
        
        try
        {
            if (eventId == ErrorCode.CommunicationError)
            {
                if ((DateTime.UtcNow - lastErrorReportUtc).TotalMinutes < 30)
                {
                    return true;
                }

                // The timestamp and the errorCodes entry are recorded before sending, so a failed
                // send still counts as reported and suppresses later reports.
                lastErrorReportUtc = DateTime.UtcNow;
            }
            else
            {
                if (errorCodes.Contains(eventId))
                {
                    return true;
                }

                errorCodes.Add(eventId);
            }

            ErrorType eventInfo = new ErrorType();
            ComputerDescriptor computerDescriptor = DataFactory.GetComputerDescriptor();

            eventInfo.ComputerIdentifier = computerDescriptor.Identifier;
            // When an exception is given, its full text replaces eventDescription, so the
            // description is used only when exception is null.
            eventInfo.Description = exception != null ? exception.ToString() : eventDescription;
            eventInfo.EventId = (int)eventId;
            eventInfo.Username = RuntimeSettings.AccountUsername;
            eventInfo.OSDetails = "Monitor Version: " + ReleaseVersion.CurrentVersionText + " | OS details: " + computerDescriptor.Description;

            requestManager.ReportErrors(eventInfo);
        }
        catch (Exception ex)
        {
            LogException(ex);
            return false;
        }

        return true;
    }

    private void ReportErrorMessage(string message, ErrorCode eventId, string stackTrace)
    {
        // Passes a null exception so the composed message becomes the description. A missing stack
        // trace is shown as placeholder text instead of an empty field.
        HandleErrorCodeWithMessage(eventId, null, @"Message: " + message + @" | Stack Trace: " + (stackTrace ?? @"<N\A>"));
    }

    #endregion
    
    #region  Printers #

    /// <summary>
    /// Creates the PrintersManager on first use and returns the same instance afterwards.
    /// </summary>
    private PrintersManager GetPrintersManager()
    {
        if (printersManager == null)
        {
            printersManager = new PrintersManager();
        }
        return printersManager;
    }

    private void PrintTestPage2(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();
            printerManager.PrintTestPage(request.Arguments);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SetDefaultPrinter2(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();
            printerManager.SetDefaultPrinter(request.Arguments);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ResumeJob2(Request request)
    {
        try
        {
            // Arguments take the form "printer||||jobId", split at the first "||||". Example:
            // "Office||||17" gives printer "Office" and job "17". Without the separator, IndexOf
            // returns -1, Substring throws, and the catch only logs.
            int index = request.Arguments.IndexOf("||||");
            string printerName = request.Arguments.Substring(0, index);
            string jobId = request.Arguments.Substring(index + 4);

            var printerManager = GetPrintersManager();
            printerManager.ResumeJob(printerName, jobId);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ResumeAllJobs2(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();
            printerManager.ResumeAllJobs(request.Arguments);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void PauseJob2(Request request)
    {
        try
        {
            // Uses the same "printer||||jobId" format as ResumeJob2.
            int index = request.Arguments.IndexOf("||||");
            string printerName = request.Arguments.Substring(0, index);
            string jobId = request.Arguments.Substring(index + 4);

            var printerManager = GetPrintersManager();
            printerManager.PauseJob(printerName, jobId);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void PauseAllJobs2(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();
            printerManager.PauseAllJobs(request.Arguments);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void DeleteJob2(Request request)
    {
        try
        {
            // Uses the same "printer||||jobId" format as ResumeJob2.
            int index = request.Arguments.IndexOf("||||");
            string printerName = request.Arguments.Substring(0, index);
            string jobId = request.Arguments.Substring(index + 4);

            var printerManager = GetPrintersManager();
            printerManager.DeleteJob(printerName, jobId);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void DeleteAllJobs2(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();
            
            printerManager.DeleteAllJobs(request.Arguments);
            
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendPrinterDetails(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();

            PrinterDetails printerDetails = printerManager.GetPrinterDetails(request.Arguments);

            requestManager.SetPrinterDetails(printerDetails);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Sends all printers the manager reports, wrapped in a Printers payload, in one call.
    /// </summary>
    private void SendPrinters(Request request)
    {
        try
        {
            var printerManager = GetPrintersManager();

            Printers printers = new Printers()
            {
                AvailablePrinters = printerManager.GetPrinters()
            };

            requestManager.SetPrinters(printers);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion

    #region SCOM #

    /// <summary>
    /// Syncs the SCOM manager with current settings. It stops the manager entirely when SCOM
    /// monitoring is off. When monitoring is on, it enables alert checks if either alert or warning
    /// notifications are wanted, setting each severity flag separately, and otherwise stops only
    /// the checks.
    /// </summary>
    private void UpdateScomMonitoring()
    {
        try
        {
            if (RuntimeSettings.MonitorSCOM)
            {
                Manager scomManager = GetScomManager();
                bool enableAlertChecks = RuntimeSettings.SendNotificationOnSCOMAlerts || RuntimeSettings.SendNotificationOnSCOMWarnings;

                if (enableAlertChecks)
                {
                    scomManager.NotifyAlertSeverity = RuntimeSettings.SendNotificationOnSCOMAlerts;
                    scomManager.NotifyWarningSeverity = RuntimeSettings.SendNotificationOnSCOMWarnings;
                    scomManager.StartAlertChecks();
                }
                else
                {
                    scomManager.StopAlertChecks();
                }
            }
            else
            {
                StopScomManager();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomOverview(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();
            requestManager.SetSCOMOverview(SCOM.GetOverview());
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomAlerts(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();

            // "||||" is turned into "##" before splitting on single pipes, so a quadruple pipe
            // inside a value stays in one field. Example: "abc||||def|x" gives ["abc##def", "x"].
            string cleanArguments = request.Arguments.Replace("||||", "##");
            string[] commandParts = cleanArguments.Split('|');

            // Missing parts default to empty strings, so this handler accepts a bare argument or
            // no search criteria.
            string commandArgument = commandParts.Length > 0 ? commandParts[0] : string.Empty;
            string searchCriteria = commandParts.Length > 1 ? commandParts[1] : string.Empty;

            DateTime startDate;
            SCOMAlerts alerts;

            // A first part that parses as a date selects the date-based GetAlerts overload, and
            // any other value, including empty, goes to the string overload.
            if (!string.IsNullOrWhiteSpace(commandArgument) && DateTime.TryParse(commandArgument, out startDate))
            {
                alerts = SCOM.GetAlerts(startDate, searchCriteria);
            }
            else
            {
                alerts = SCOM.GetAlerts(commandArgument, searchCriteria);
            }
            requestManager.SetSCOMAlerts(alerts);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomMonitoredObjectDetails(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();

            string cleanArguments = request.Arguments.Replace("||||", "##");
            string[] commandParts = cleanArguments.Split('|');

            // Both parts are required here. A missing second part or a non-integer index throws,
            // and the catch only logs.
            string commandArgument = commandParts[0];
            int objectTypeIndex = int.Parse(commandParts[1]);
            // The integer is converted to the enum by its numeric value, so the caller must send
            // the enum's underlying number, not its name.
            SCOMMonitoredObjectType objectType = (SCOMMonitoredObjectType)Enum.ToObject(typeof(SCOMMonitoredObjectType), objectTypeIndex);

            requestManager.SetSCOMMonitoredObjectDetails(SCOM.GetMonitoredObjectDetails(commandArgument, objectType));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomFavorites(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();
            requestManager.SetSCOMFavorites(SCOM.GetFavorites());
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomMonitoredObjectTasks(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();

            // Same "||||"-to-"##" handling as the alerts handler. Here both the monitoring id and
            // the object type must be present.
            string cleanArguments = request.Arguments.Replace("||||", "##");
            string[] commandParts = cleanArguments.Split('|');

            string monitoringId = commandParts[0];
            string objectType = commandParts[1];

            requestManager.SetSCOMMonitoredObjectTasks(SCOM.GetMonitoredObjectTasks(monitoringId, objectType));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomSearchedTasks(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();

            // The search pattern and object type follow the same two-part format, and the result
            // goes through the same SetSCOMMonitoredObjectTasks call as the per-object tasks
            // handler.
            string cleanArguments = request.Arguments.Replace("||||", "##");
            string[] commandParts = cleanArguments.Split('|');

            string searchPattern = commandParts[0];
            string objectType = commandParts[1];

            requestManager.SetSCOMMonitoredObjectTasks(SCOM.SearchMonitoredObjectTasks(searchPattern, objectType));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
    
    private void SendScomMonitoredObjectTaskDetails(Request request)
    {
        try
        {
            Manager SCOM = GetScomManager();
            // The whole argument string is used as the task id, with no splitting.
            string taskId = request.Arguments;
            requestManager.SetSCOMMonitoredObjectTaskDetails(SCOM.GetMonitoredObjectTaskDetails(taskId));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion
}
