/*
 * Runs the service's periodic health checks and request handling, turning observed conditions into
 * Notification objects that each pass through ShouldNotify. The checks cover stopped or failed
 * Windows services, SMART disk failures, missing hard drives, hardware readings against
 * thresholds, user rules and a one-time startup message. Several fields carry state between
 * passes: jobStates and lastCheckTime for profile loading, lastSmartCheck for the hourly SMART
 * limit, ruleFiredTimes for rule durations, and hardwareInfo. RefreshHardwareInfo sets
 * hardwareInfo, ResetHardwareState clears it, and threshold checks read it. Incoming requests are
 * reordered with input commands first, filtered in restricted mode and dispatched, and any
 * follow-up requests they return are processed recursively.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Timers;
using ELLEDEX.Framework.Common;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Common;
using RalleZa.Common.Extensions;
using RalleZa.Service;
using RalleZa.Service.Communication;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using Autofac;

/// <summary>
///     PC monitor service
/// </summary>
public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// Reports services that are not running, but only for profiles whose loading is still pending.
    /// Nothing happens until a previous check time exists and at least one minute has passed since
    /// it. jobStates maps each profile id to whether its services count as loaded, and a profile is
    /// marked loaded once the delay exceeds its Minutes. Services already in lastNotifiedTimes are
    /// skipped. Each remaining service's actions are narrowed to the pending profiles and to the
    /// current delay, and then by event action.
    /// </summary>
    private void NotifyStoppedServices()
    {
        if (isDisabled) return;

        if (!lastCheckTime.HasValue) return;

        var delay = DateTime.Now - lastCheckTime.Value;

        if (delay.TotalMinutes < 1) return;

        // 1. Skonfigurowane uslugi zostały załadowane
        var configurations = RuntimeSettings.GetMonitoredServicesConfigurations(true);

        // Fill dictionary
        if (!jobStates.IsValueCreated)
        {
            foreach (var item in configurations)
            {
                jobStates.Value.TryAdd(item.Metadata.ProfileId, false);
            }
        }

        // Check condition
        if (!RuntimeSettings.HasMonitoredServices()) return;

        if (!pingSettings.TryLoadMonitoredServices()) return;

        // Returns when every configured profile is either unknown to jobStates or already marked
        // true, so there is nothing pending to report.
        if (configurations.All(e => !jobStates.Value.ContainsKey(e.Metadata.ProfileId) || jobStates.Value.GetValueOrDefault(e.Metadata.ProfileId))) return;
        // 2. Obsługa momentu kiedy nie wszystkie uslugi zostały załadowane bo zmiana profilu
        var pendingProfiles = jobStates.Value.Where(e => !e.Value).Select(e => e.Key).ToArray();

        // Zaczynamy monitorowac uslugi ktore się zatrzymaly
        var stoppedServices = (DataFactory.GetMonitoredServices(false, false) ?? new InstalledServices()).Services
            .Where(e => e.Status != ServiceControllerStatus.Running && !lastNotifiedTimes.ContainsKey(e.Name))
            .Select(e => new AddonSelection(e, pingSettings.GetActionsForService(e, FetchMode.Default, false)).FilterByProfiles(pendingProfiles, delay.TotalMinutes)).Where(e => e.HasAddons()).ToArray();

        // This runs after stoppedServices was selected, so a profile marked here still took part
        // in this pass. For example, with a delay of 5 minutes, a profile with Minutes 3 becomes
        // true and one with Minutes 10 stays pending. The comparison is strict, so a delay exactly
        // equal to Minutes does not mark the profile.
        foreach (var configuration in configurations)
        {
            if (delay.TotalMinutes > configuration.Minutes)
            {
                jobStates.Value.AddOrUpdate(configuration.Metadata.ProfileId, key=> true, (key, val) => true);
            }
        }
        // /2. koniec

        // 3. Nie znaleziono nowych uslug które zatrzymaly się
        if (stoppedServices.Length == 0) return;
        // A second narrowing by event action. Selections left with no addons are dropped, which is
        // why the length is checked again.
        stoppedServices = stoppedServices.Select(e => e.FilterByEventAction()).Where(e => e.HasAddons()).ToArray();

        // 4. Sprawdzamy czy niektore uslugi powinny zostac ponownie uruchomione
        if (stoppedServices.Length == 0) return;

        // 5. Wysylamy powiadomienie informujace ze usługa nie działa
        LogMessage(Resources.MessageSrv_IsServiceRunning_Services_detected);
        // This first loop only writes one trace line per service, before the summary count.
        // Notifications are sent in the next loop.
        foreach (var selection in stoppedServices)
        {
            var service = selection.GetService();
            LogMessage((((Resources.MessageSrv_IsServiceRunning_Service_ + service.DisplayName) + Resources.MessageSrv_IsServiceRunning_Name_) + service.Name) + Resources.MessageSrv_IsServiceRunning__is_not_running__);
        }
        LogMessage(stoppedServices.Length.ToString() + Resources.MessageSrv_IsServiceRunning_services_detected__sending_notification__);
        foreach (var selection in stoppedServices)
        {
            InstalledService service = selection.GetService();
            if (null != service)
            {
                // One notification is sent per policy, so a service with two matching policies
                // produces two notifications, each with that policy's priority and metadata.
                foreach (ServiceEventPolicy policy in selection.GetAddons())
                {
                    // The object id combines the SERVICE_STOP type with the service name through a
                    // shared format string, so the same service gives the same id on every pass.
                    Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SERVICE_STOP, string.Format(Resources.StringFormat_ObjectId_ObjectName, NotificationType.SERVICE_STOP, service.Name), policy.Priority, policy.Metadata);
                    var message = new NotificationMessage(NotificationTemplate.MessageRunning, service.DisplayName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

                    notification.AddTitle(message);
                    notification.AddMessage(message);
                    notification.NotificationParameters = new ServiceStoppedNotification(service.Name, service.DisplayName);
                    notification.FillParametersString(notification.NotificationParameters);

                    ShouldNotify(notification, false);
                }
            }
        }
    }

    /// <summary>
    /// Sends a stop notification for each service alert that still has addons, with one
    /// notification per policy. The check is skipped in maintenance mode or when the
    /// monitored-service configuration cannot be loaded. It uses the MessageServiceStopped template
    /// and FillParameters, whereas the pending-profile path uses MessageRunning.
    /// </summary>
    private void NotifyFailedServices()
    {
        if (RuntimeSettings.GetMaintenanceMode()) return;

        if (!pingSettings.TryLoadMonitoredServices()) return;

        var alerts = CollectServiceAlerts().Where(alert => alert.HasAddons()).ToArray();

        foreach (var alert in alerts)
        {
            InstalledService service = alert.GetService();
            foreach (var policy in alert.GetAddons())
            {
                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.SERVICE_STOP, string.Format(Resources.StringFormat_ObjectId_ObjectName, NotificationType.SERVICE_STOP, service.Name), policy.Priority, policy.Metadata);
                var message = new NotificationMessage(NotificationTemplate.MessageServiceStopped, service.DisplayName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

                notification.AddTitle(message);
                notification.AddMessage(message);
                notification.FillParameters(new ServiceStoppedNotification(service.Name, service.DisplayName));

                ShouldNotify(notification, false);
            }
        }
    }

    /// <summary>
    /// Sends one SMART failure notification per failing disk and per configured priority, at most
    /// once per hour. With no configurations it returns without touching lastSmartCheck.
    /// lastSmartCheck is set after the try block, so a pass that throws also waits a full hour. For
    /// example, a call made 45 minutes after the last check returns at once, while one made 60
    /// minutes after proceeds.
    /// </summary>
    private void NotifySmartFailures()
    {
        var configurations = RuntimeSettings.GetPrioritySendNotificationOnSMARTWarning();
        if (configurations.Length == 0)
        {
            return;
        }
        if (lastSmartCheck != null)
        {
            // wysyłane nie oftener niż 1 godz
            var elapsed = DateTime.Now - lastSmartCheck.Value;
            if (elapsed.TotalMinutes < 60)
            {
                return;
            }
        }

        try
        {
            var disks = ComputerDetails.GetHardDisks(false);

            if (disks != null)
            {
                foreach (var disk in disks.Where(e => e != null && e.SMARTFailure))
                {
                    foreach (var configuration in configurations)
                    {
                        // The object id depends only on the disk hash. Every configuration
                        // therefore produces a notification with the same id for the same disk.
                        string hash = string.Format(Resources.StringFormat_ObjectId_ObjectName, NotificationType.HDD_SMART_FAILURE, disk.GetHash());
                        Notification notification = NotificationsHelpers.CreateNotification(NotificationType.HDD_SMART_FAILURE, hash, configuration);

                        var message = new NotificationMessage(NotificationTemplate.MessageSmartFailure, disk.Id, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

                        notification.AddTitle(message);
                        notification.AddMessage(message);
                        notification.FillParameters(new HddSmartNotification(disk.Id, disk.Name));
                        
                        ShouldNotify(notification, false);
                    }
                }
            }

        }
        catch (Exception exc)
        {
            LogException(exc);
        }

        lastSmartCheck = DateTime.Now;
    }

    /// <summary>
    /// Counts HDD limits whose id appears in no non-clone drive path and sends one summary
    /// notification with that count. The match is a case-insensitive substring test on Path, and
    /// ids are deduplicated. For example, limits with ids A, B, A against drives whose paths
    /// contain only A give a missing list of [B] and a count of 1. Null limit entries are skipped,
    /// and a null or empty limits list or a null drive list sends nothing.
    /// </summary>
    private void NotifyMissingHardDrives(List<HDDLimit> limits, List<HardDrive> hardDrives)
    {
        if (limits == null || limits.Count == 0 || hardDrives == null)
        {
            return;
        }

        var missingIds = new List<string>();
        
        using (var enumerator = limits.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                HDDLimit hdd = enumerator.Current;
                if (null != hdd)
                {
                    var found = hardDrives.Where(e => !e.IsClone).FirstOrDefault(drive => drive.Path.IndexOf(hdd.Id, StringComparison.OrdinalIgnoreCase) >= 0);

                    if (null == found && !missingIds.Contains(hdd.Id))
                    {
                        missingIds.Add(hdd.Id);
                    }
                }
            }
        }

        var missingCount = missingIds.Count;
        if (missingCount > 0)
        {
            // Built with the type alone rather than through CreateNotification, so it carries no
            // configured priority or metadata.
            var notification = new Notification(NotificationType.HDD_NOT_FOUND);
            var message = new NotificationMessage(NotificationTemplate.MessageDiskNotFound, missingCount, missingCount.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

            notification.AddTitle(message);
            notification.AddMessage(message);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageSerialNumberMightBeEmpty)); 

            ShouldNotify(notification, false);
        }
    }

    /// <summary>
    /// Compares each configured hardware parameter with the latest hardwareInfo reading and
    /// notifies when its comparator holds. A parameter with no current reading is skipped. A
    /// comparator id other than greater-than, less-than or equals never fires. Any exception is
    /// logged and reported with HARDWARE_VALUE_NOTIFICATION_EXCEPTION, and it also stops the
    /// remaining parameters in that pass.
    /// </summary>
    private void NotifyHardwareThresholds()
    {
        UnitOfMeasure unitOfMeasure = RuntimeSettings.GetUnitOfMeasure();

        // Hardware
        try
        {

            if (RuntimeSettings.SendNotificationOnHardware && null != hardwareInfo)
            {
                var hardwareParameters = RuntimeSettings.HardwareParameters;

                foreach (var parameter in hardwareParameters)
                {
                    // Current.
                    var temperatureNullable = ReadHardwareParameterValue(parameter);
                    // The reading is truncated to an int. A sensor at 70.9 therefore reads 70, so
                    // a GREATER_THAN 70 rule does not fire and an EQUALS 70 rule does.
                    if (!temperatureNullable.HasValue) continue;

                    var hardwareValue = FindHardwareValue(hardwareInfo, parameter);

                    // Check condition.
                    var conditionMet = false;
                    if (parameter.Comparator.Id == ValueComparator.GREATER_THAN.Id && temperatureNullable.Value > parameter.Value)
                    {
                        conditionMet = true;
                    }
                    else if (parameter.Comparator.Id == ValueComparator.LESS_THAN.Id && temperatureNullable.Value < parameter.Value)
                    {
                        conditionMet = true;
                    }
                    else if (parameter.Comparator.Id == ValueComparator.EQUALS.Id && temperatureNullable.Value == parameter.Value)
                    {
                        conditionMet = true;
                    }

                    if (conditionMet)
                    {
                        var hardwareDevice = hardwareInfo.HardwareDevices.FirstOrDefault(value => (parameter.DeviceIdentifier == value.Identifier));

                        // The key joins device, value, comparator id and threshold with '#'. Two
                        // parameters that differ in any of these get distinct notification ids.
                        var messageType = NotificationType.HARDWARE_VALUE + "#" + parameter.DeviceIdentifier + "#" + parameter.ValueIdentifier + "#" + parameter.Comparator.Id + "#" + parameter.Value;

                        Notification notification = new Notification(NotificationType.HARDWARE_VALUE, messageType, parameter.NotificationPriority);
                        notification.AddHardwareMessage(MessageType.TITLE, parameter, hardwareValue, hardwareDevice, unitOfMeasure, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, temperatureNullable.Value);
                        notification.AddHardwareMessage(MessageType.INFO, parameter, hardwareValue, hardwareDevice, unitOfMeasure, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, temperatureNullable.Value);

                        notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageThresholdTriggered));

                        if (hardwareValue.Type == HardwareValueType.TEMPERATURE)
                        {
                            // The unit text comes from the unit of measure read at the start of
                            // this pass.
                            var uomStr = (unitOfMeasure == UnitOfMeasure.CELSIUS) ? "Celsius" : "Fahrenheit";
                            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageTemperatureExceedsParams, false, temperatureNullable.Value.ToString(), uomStr));
                        }
                        else if (hardwareValue.Type == HardwareValueType.PERCENTAGE)
                        {
                            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessagePercentageExceedsParams, false, temperatureNullable.Value.ToString()));
                        }
                        else
                        {
                            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageSpeedRevolutionExceedsParams, false, temperatureNullable.Value.ToString()));
                        }

                        ShouldNotify(notification, false);
                    }
                }
            }
        }
        catch (Exception exc)
        {
            LogException(exc);
            HandleErrorCode(ErrorCode.HARDWARE_VALUE_NOTIFICATION_EXCEPTION, exc);
        }
    }


    /// <summary>
    /// Public access to ReadCounterValue.
    /// </summary>
    public float GetPerformanceCounterValue(Counter counter)
    {
        return ReadCounterValue(counter);
    }

    /// <summary>
    /// Fires each active rule whose condition holds, either at once when Minutes is 0 or after it
    /// has stayed true for Minutes. A rule that is inactive or false loses its stored start time,
    /// so its duration restarts. For example, with Minutes 5: the first true pass records the time,
    /// a pass 3 minutes later does nothing, and a pass 5 minutes later fires and clears the time.
    /// The next true pass then starts a new timing.
    /// </summary>
    private void EvaluateRules()
    {
        List<Rule> rules = RuntimeSettings.Rules;
        foreach (Rule current in rules)
        {
            if (!current.Active || !current.IsTrue(this))
            {
                this.ruleFiredTimes.Remove(current.GetHash());
            }
            else
            {
                bool flag = current.Minutes == 0;
                if (current.Minutes > 0)
                {
                    // With no stored start time, the nullable has no value. The else branch then
                    // records now, and the rule does not fire on this pass.
                    var nullable = (DateTime?)ruleFiredTimes[current.GetHash()];

                    if (nullable.HasValue)
                    {
                        if ((DateTime.Now - nullable.Value).TotalMinutes >= (double)current.Minutes)
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        ruleFiredTimes[current.GetHash()] = DateTime.Now;
                    }
                }
                if (flag)
                {
                    if (current.SendNotification)
                    {
                        string messageType = Convert.ToString(NotificationType.RULE_FIRED) + "#" + current.GetHash();
                        Notification notification = new Notification(NotificationType.RULE_FIRED, messageType, current.NotificationPriority);
                        var firstMessage = new NotificationMessage(NotificationTemplate.RuleFiredInfo, current.Name, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);

                        notification.AddTitle(firstMessage);
                        notification.AddMessage(firstMessage);
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.RuleFired));
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.RuleForSeconds, current.Minutes, current.Minutes.ToString()));
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.RuleForSometime));
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.RuleResult));
                        notification.AddMessage(new NotificationMessage(NotificationTemplate.RuleSummaryExplanation));

                        ShouldNotify(notification, false);
                    }
                    // The stored time is cleared after firing even when SendNotification is false,
                    // so the duration timing restarts either way.
                    this.ruleFiredTimes.Remove(current.GetHash());
                }
            }
        }
    }

    public IRequestManager GetRequestManager2()
    {
        return requestManager;
    }

    /// <summary>
    /// IRuntimeSettings is resolved from the lifetime scope on every call and passed to
    /// ServerConnection.GetInstance.
    /// </summary>
    public ServerConnection CreateConnection(bool enableSmartDo, ConnectionRequestor? connectionRequestor)
    {
        return ServerConnection.GetInstance(enableSmartDo, connectionRequestor, lifetimeScope.Resolve<IRuntimeSettings>());
    }

    /// <summary>
    /// Disposes the connection and swallows any exception from Dispose. A null connection is
    /// ignored.
    /// </summary>
    public void ReleaseConnection(ServerConnection connection)
    {
        if (connection == null)
            return;

        try
        {
            connection.Dispose();
            connection = null;
        }
        catch { }
    }

    /// <summary>
    /// Clears the ping, device, CPU, finished-id and network histories and starts a new
    /// PortStatuses. Setting hardwareInfo to null makes threshold checks and parameter reads find
    /// nothing until RefreshHardwareInfo runs again.
    /// </summary>
    private void ResetHardwareState()
    {
        pingHistoryProvider.ClearHistory();

        deviceLastSeen.Clear();
        cpuHistory.Clear();
        finishedIds.Clear();
        networkHistory.Clear();

        portStatuses = new PortStatuses(true);

        hardwareInfo = null;
    }

    /// <summary>
    /// Reloads hardwareInfo when hardware notifications or hardware history are enabled. When the
    /// unit of measure changes, the history is cleared so stored samples never mix Celsius and
    /// Fahrenheit. The history holds at most 50 samples: adding a 51st drops the oldest. If
    /// GetHardwareInfo throws, hardwareInfo keeps its previous value and the error is reported with
    /// NOTIFICATION_EXCEPTION.
    /// </summary>
    private void RefreshHardwareInfo()
    {
        if (RuntimeSettings.SendNotificationOnHardware || RuntimeSettings.KeepHardwareHistory)
        {
            try
            {
                UnitOfMeasure currentUnitOfMeasure = RuntimeSettings.GetUnitOfMeasure();


                if (unitOfMeasure != currentUnitOfMeasure)
                {
                    hardwareHistory.Clear();
                }

                unitOfMeasure = currentUnitOfMeasure;

                hardwareInfo = DataFactory.GetHardwareInfo(currentUnitOfMeasure);
                if (RuntimeSettings.KeepHardwareHistory)
                {
                    hardwareHistory.Add(hardwareInfo);
                    if (hardwareHistory.Count > 50)
                    {
                        hardwareHistory.RemoveAt(0);
                    }
                }
            }
            catch (Exception exc)
            {
                LogException(exc);
                HandleErrorCode(ErrorCode.NOTIFICATION_EXCEPTION, exc);
            }
        }
        // Runs even when no refresh happened, so turning history off empties it on the next call.
        if (!RuntimeSettings.KeepHardwareHistory)
        {
            hardwareHistory.Clear();
        }
    }

    /// <summary>
    /// Returns the first value whose device and value identifiers both match the parameter, or
    /// null.
    /// </summary>
    private HardwareValue FindHardwareValue(HardwareInfo hi, HardwareParameter hp)
    {
        foreach (HardwareDevice hd in hi.HardwareDevices)
            if (hd.Identifier == hp.DeviceIdentifier)
                foreach (HardwareValue hv in hd.Values)
                    if (hv.Identifier == hp.ValueIdentifier)
                        return hv;

        return null;
    }

    /// <summary>
    /// Returns the first matching device's text, or a fixed fallback text when none matches.
    /// </summary>
    private string DescribeHardwareDevice(HardwareInfo hi, HardwareParameter hp)
    {
        foreach (HardwareDevice hd in hi.HardwareDevices)
            if (hd.Identifier == hp.DeviceIdentifier)
                return hd.ToString();

        return "Hardware Unavailable";
    }

    /// <summary>
    /// Locks the current hardwareInfo instance while scanning it. The float is cast to int, which
    /// truncates toward zero, so 70.9 becomes 70 and -1.5 becomes -1. It returns null when there is
    /// no hardwareInfo or no matching value.
    /// </summary>
    private int? ReadHardwareParameterValue(HardwareParameter hp)
    {
        if (null != hardwareInfo)
        {
            lock (hardwareInfo)
            {
                foreach (var hd in hardwareInfo.HardwareDevices)
                {
                    if (hd.Identifier == hp.DeviceIdentifier)
                    {
                        foreach (var hv in hd.Values)
                        {
                            if (hv.Identifier == hp.ValueIdentifier)
                            {
                                return (int) hv.FloatValue;
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// The flag is set before sending, so startup notifications go out at most once per instance,
    /// even when no startup configurations exist.
    /// </summary>
    private void NotifyStartup()
    {
        if (startupNotified)
        {
            return;
        }
        startupNotified = true;
        var startupConfigs = RuntimeSettings.GetPrioritySendNotificationOnStartUp();
        foreach (NotificationConfiguration nc in startupConfigs)
        {
            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.STARTUP, nc);
            var message = new NotificationMessage(NotificationTemplate.MessageServiceStarted, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(message);
            notification.AddMessage(message);

            ShouldNotify(notification, false);
        }
    }

    internal static void LogException(Exception exc)
    {
        if (null == exc) return;
        LogMessage(exc.ToString());
    }

    internal static void LogMessage(string s)
    {
        if (null == s) return;
        
        // Every message, not only exceptions, is traced with the MessageSrv_Trace_Exception prefix
        // and with the error flag false.
        TraceLog.Trace(Resources.MessageSrv_PC_Monitor__Service, Resources.MessageSrv_Trace_Exception + s, false);
    }

    internal static void LogMessageWithException(string s, Exception exc)
    {
        if (null == s) return;
        if (null == exc)
        {
            LogMessage(s);
            return;
        }
        // Adds its own prefix before LogMessage adds the exception prefix, so the text carries
        // both. A null exception falls back to a plain LogMessage.
        LogMessage(Resources.MessageSrv_Trace_ + s + Environment.NewLine + Resources.MessageSrv_Trace_Exception + exc);
    }

    internal static void LogMessageAsError(string s)
    {
        if (null == s) return;
        // Traced with the error flag true and without any prefix.
        TraceLog.Trace(Resources.MessageSrv_PC_Monitor__Service, s, true);
    }

    /// <summary>
    /// Finds the first mobile device whose identifier matches, ignoring case by lower-casing both
    /// sides. A null identifier or a missing device list gives null.
    /// </summary>
    private MobileDevice FindMobileDevice(string identifier)
    {
        if (null == identifier) return null;

        if (null != RuntimeSettings.MobileDevices)
        {
            foreach (MobileDevice md in RuntimeSettings.MobileDevices)
            {
                if (md.Identifier.ToLower() == identifier.ToLower())
                {
                    return md;
                }
            }
        }
        return null; // Not Found!
    }

    /// <summary>
    /// The explicit ICommandService members route to the static logging helpers and to
    /// LogRequestDetails.
    /// </summary>
    void ICommandService.Trace(Exception ex)
    {
        LogException(ex);
    }

    void ICommandService.Trace(string s)
    {
        LogMessage(s);
    }

    void ICommandService.LogRequest(Request re, string s)
    {
        LogRequestDetails(re, s);
    }

    /// <summary>
    /// Writes one information entry for a request: its log text, the HTML-decoded device name when
    /// the device is known, and the response after " =&gt; " when the response is not blank. An
    /// audit entry is written only when the request yields a non-empty query string. Any exception
    /// is only traced.
    /// </summary>
    private void LogRequestDetails(Request r, string responseMessage)
    {
        try
        {
            if (null != r)
            {
                var (logMessage, logMessageQuery) = r.GetLogMessageStrings(eventLog.GetSource());

                var mobileDevice = FindMobileDevice(r.MobileDeviceIdentifier);
                if (mobileDevice != null) logMessage += " DeviceName: " + (mobileDevice == null ? "(NotExist)?" : WebDecoding.DecodeHtml(mobileDevice.Name));

                if (!string.IsNullOrWhiteSpace(responseMessage)) 
                    logMessage += " => " + responseMessage;

                eventLog.WriteEntry(Resources.MessageSrv_PC_Monitor__Service, "Message: " + logMessage, EventLogEntryType.Information);

                if (!String.IsNullOrEmpty(logMessageQuery))
                    eventLog.WriteAuditEntry(Resources.MessageSrv_PC_Monitor__Service, logMessageQuery, EventLogEntryType.Information);
            }
        }
        catch (Exception exc)
        {
            LogException(exc);
        }
    }

    /// <summary>
    /// Handles one batch of requests and recursively handles any follow-up batch a request returns.
    /// emptyRequestCount grows for a null or empty batch, or one holding only service requests or
    /// nulls, such as [service request, null]. It resets to zero as soon as a non-service request
    /// appears. Follow-ups also update the counter and are processed before the rest of the current
    /// batch.
    /// </summary>
    private void ProcessRequests(Request[] rr, bool restrictedMode)
    {
        if (null == rr || rr.Length == 0)
        {
            emptyRequestCount++;
        }
        else
        {
            if (rr.Any(item => item != null && !item.IsServiceRequest()))
            {
                emptyRequestCount = 0;
            }
            else
            {
                emptyRequestCount++;
            }
        }

        // Input commands are moved ahead of all others while keeping their relative order, e.g.
        // [A, input B, C, input D] becomes [B, D, A, C]. A null array becomes an empty one and null
        // entries are left out, so the loop below needs no null check.
        rr = SortInputRequestsFirst(rr);

        try
        {
            foreach (var r in rr)
            {
                // Cancellation stops the batch between requests. A request already being
                // dispatched is not interrupted.
                if (IsCancelled()) break;

                bool handle = false;
                // In restricted mode only the commands listed here are dispatched, and any other
                // request is traced as not processed.
                if (!restrictedMode)
                {
                    handle = true;
                }
                else if (r.Command == Command.GET_LIVE)
                {
                    handle = true;
                }
                else if (r.Command == Command.INFO)
                {
                    handle = true;
                }
                else if (r.Command == Command.LIST_SCREENSHOTS)
                {
                    handle = true;
                }
                else if (r.Command == Command.REMOVE_SCREENSHOTS)
                {
                    handle = true;
                }
                else if (r.Command == Command.DELETE_RULES)
                {
                    handle = true;
                }
                else if (r.Command == Command.DELETE_RULES_AND_NOTIFICATIONS)
                {
                    handle = true;
                }
                else if (r.Command == Command.GET_RULES)
                {
                    handle = true;
                }
                else if (r.Command == Command.GET_EVENT_LOG)
                {
                    handle = true;
                }
                else if (r.Command == Command.STOP_MONITORING_SERVICE)
                {
                    handle = true;
                }
                else if (r.Command == Command.GET_INSTALLED_SERVICES)
                {
                    handle = true;
                }
                else if (r.Command == Command.GET_LICENSE_ACTIVATION_INFO)
                    handle = true;

                // This inner try keeps one failing request from stopping the rest of the batch.
                // Its error goes to both the trace and the event log.
                try
                {
                    if (handle)
                    {
                        Request[] ar = DispatchRequest(r);

                        if (ar != null)
                        {
                            ProcessRequests(ar, restrictedMode);
                        }
                    }
                    else if (restrictedMode)
                    {
                        LogMessage(r + Resources.Trace__Request_was_not_processed);
                    }
                }
                catch (Exception exc)
                {
                    LogException(exc);
                    eventLog.WriteEntry(Resources.MessageSrv_PC_Monitor__Service, Resources.MessageSrv_PC_Monitor__Service + " error => " + r + " => " + exc.Message, EventLogEntryType.Error);
                }
            }
        }
        catch (Exception exc)
        {
            LogException(exc);
            // Reached only for failures outside a single request's handling, and reported as
            // HANDLE_REQUEST_EXCEPTION.
            HandleErrorCode(ErrorCode.HANDLE_REQUEST_EXCEPTION, exc);
        }
    }

    /// <summary>
    /// Returns a new array and leaves the input array unchanged. IsInputCommand is evaluated once
    /// in each of the two passes.
    /// </summary>
    private Request[] SortInputRequestsFirst(Request[] rr)
    {
        List<Request> lr = new List<Request>();

        if (null != rr)
        {
            foreach (Request r in rr)
            {
                if (r != null && r.IsInputCommand())
                {
                    lr.Add(r);
                }
            }
            foreach (Request r in rr)
            {
                if (r != null && !r.IsInputCommand())
                {
                    lr.Add(r);
                }
            }
        }

        return lr.ToArray();
    }
}
