using RalleZa.CommandHandlers.Automation;
using RalleZa.Common.Extensions;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.RebootPrompt;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Compares each refresh's process snapshot with the previous one to raise started, stopped and
/// high-CPU notifications, and passes hang checks to a ProcessConditionMonitor.
/// </summary>
internal sealed class ProcessConditionMonitor2 : IRefreshable
{
    private readonly INotificationFilter _notificationFilter;
    private readonly ICommandService _commandService;
    private readonly ISystemProcessesService _systemProcessesService;
    private RunningProcesses _savedProcesses;
    private readonly Dictionary<string, DateTime?> _highCPUConditions;
    private ProcessConditionMonitor _engineActism;

    public ProcessConditionMonitor2(INotificationFilter notificationFilter,
        ICommandService commandService, 
        ISystemProcessesService systemProcessesService)
    {
        _notificationFilter = notificationFilter;
        _commandService = commandService;
        _systemProcessesService = systemProcessesService;
        _highCPUConditions = new Dictionary<string, DateTime?>();
    }

    public void Reset()
    {
        // check if conditions are enabled!
        ProcessConditionsConfiguration conditions = RuntimeSettings.GetProcessConditions();
        if(!conditions.Enabled)
        {
            // When conditions are disabled the saved snapshot and high-CPU timers are dropped, so
            // re-enabling starts from a fresh baseline without reporting old processes as started.
            DataFactory.TakeProcessesUsageSnapshot();
            if(_savedProcesses != null)
            {
                lock(_savedProcesses)
                {
                    _savedProcesses.Processes.Clear();
                }
                _savedProcesses = null;
            }

            _highCPUConditions.Clear();

            return; // disabled
        }

        ProcessConditionConfiguration[] enabledConditions = conditions.Conditions;

        RunningProcesses newProcesses = _systemProcessesService.GetProcesses(false);

        // On the first enabled refresh there is no earlier snapshot, so nothing is compared; the
        // new list only becomes the baseline.
        if (_savedProcesses != null)
        {
            // check each condition and notify if relevant
            List<ProcessCondition> allConditions = new List<ProcessCondition>();
            foreach (ProcessConditionConfiguration conditionEntry in enabledConditions)
            {
                ProcessCondition condition = conditionEntry.ProcessCondition;
                try
                {
                    // A hang-only condition skips the start and stop checks and is checked only
                    // for hangs.
                    if (condition.SendNotificationWhenHang)
                    {
                        allConditions.Add(condition);
                        if (!condition.SendNotificationWhenOverCPUPercentage
                            && !condition.SendNotificationWhenStarted
                            && !condition.SendNotificationWhenStopped)
                        {
                            continue; // no need to check this condition, instead check the hang
                        }
                    }

                    CheckProcessStarted(conditionEntry, newProcesses);
                    CheckProcessStopped(conditionEntry, newProcesses);
                }
                catch(Exception e)
                {
                    LogException(e);
                }
            }
            // distinct all of the conditions
            allConditions = allConditions.DistinctBy(c => c.GetHash()).ToList();
            if (!RuntimeSettings.DisableUserSessionTask && allConditions.Count > 0)
            {
                try
                {
                    GetAntiHangManager().CheckProcessConditions(allConditions, newProcesses);
                }
                catch(Exception e)
                {
                    LogException(e);
                }
            }

            // save processes for future CPU % check
            lock(_savedProcesses)
            {
                _savedProcesses.Processes.Clear();
            }
        }

        _savedProcesses = newProcesses;
    }

    private void CheckProcessStarted(ProcessConditionConfiguration conditionConfiguration, RunningProcesses newProcesses)
    {
        if(newProcesses == null)
        {
            return;
        }

        ProcessCondition condition = conditionConfiguration.ProcessCondition;
        // extract the relevant processes
        IEnumerable<RunningProcess> relevantProcesses = newProcesses.Processes.Where(process => process != null && process.FileName != null && condition.ProcessName != null && process.FileName.Equals(condition.ProcessName, StringComparison.InvariantCultureIgnoreCase));
        // check if relevant process start time is later than saved process
        foreach (RunningProcess process in relevantProcesses)
        {
            if(CheckRelevantProcessStarted(conditionConfiguration, process))
            {
                // Stops after the first process instance that raises a notification, so several
                // instances of one program give one notification per refresh.
                break;
            }
        }
    }

    private bool CheckRelevantProcessStarted(ProcessConditionConfiguration conditionConfiguration, RunningProcess process)
    {
        ProcessCondition condition = conditionConfiguration.ProcessCondition;
        if (condition.IncludeProcessLocation)
        {
            if (process.FilePath == null || condition.ProcessLocation == null || !process.FilePath.Equals(condition.ProcessLocation, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
        }

        string conditionHash = condition.GetHash();
        string highCPUConditionId = conditionHash + ":" + conditionConfiguration.Metadata.ProfileId;

        // Started means this name and location matched no process in the previous snapshot; a
        // start notification takes precedence over the CPU check.
        if (condition.SendNotificationWhenStarted && GetSavedProcess(condition) == null)
        {
            // process started!

            // create notification object
            string notificationIdentifier = NotificationType.PROCESS_STARTED + ":" + conditionHash;

            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.PROCESS_STARTED,
                notificationIdentifier,
                condition.NotificationPriority,
                conditionConfiguration.Metadata);
            var parameters = new ProcessNotification(process.Id, process.Name, process.FileName);
            notification.FillParametersString(parameters);

            // create messages
            var title = new NotificationMessage(NotificationTemplate.ProcessStartedTitle, condition.ProcessName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(title);
            notification.AddMessage(title);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessPath, process.FilePath));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessUsername, process.Username));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageFooter));

            _notificationFilter.ShouldNotify(notification, false);
            return true;
        }
        else if (condition.SendNotificationWhenOverCPUPercentage)
        {
            // check if process is below specified CPU and remove condition from high CPU conditions
            if (condition.CPUOverPercentage >= (process.CPUPercentage / 100))
            {
                // process is OK but was under high CPU recently, so remove it from high CPU conditions
                _highCPUConditions[highCPUConditionId] = null;
                return false;
            }

            // process is over high CPU!
            var firstTimeCPULimitReached = _highCPUConditions.GetValueOrDefault(highCPUConditionId);
            // The first reading over the limit only starts the timer; a notification needs the
            // excess to last CPUOverPercentageMinutes.
            if(firstTimeCPULimitReached == null)
            {
                // first time process is over high CPU, add item to dictionary
                _highCPUConditions[highCPUConditionId] = DateTime.Now;
                return false;
            }

            // somewhat hard condition in order to not spam notifications for the same instance of high CPU process
            TimeSpan lastCPULimit = DateTime.Now - (DateTime)firstTimeCPULimitReached;
            if(lastCPULimit.TotalMinutes >= condition.CPUOverPercentageMinutes)
            {
                // create notification object
                string notificationIdentifier = NotificationType.PROCESS_OVER_CPU_USAGE + ":" + conditionHash;

                Notification notification = NotificationsHelpers.CreateNotification(NotificationType.PROCESS_OVER_CPU_USAGE,
                    notificationIdentifier,
                    condition.NotificationPriority,
                    conditionConfiguration.Metadata);

                // create messages
                var title = new NotificationMessage(NotificationTemplate.ProcessOverCPUUsageTitle, condition.CPUOverPercentageMinutes, condition.ProcessName, condition.CPUOverPercentage.ToString(), condition.CPUOverPercentageMinutes.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
                notification.AddTitle(title);
                notification.AddMessage(title);
                notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessPath, process.FilePath));
                notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessUsername, process.Username));
                notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessCPUUsage, (process.CPUPercentage / 100).ToString()));
                notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageFooter));

                _notificationFilter.ShouldNotify(notification, false);
                // The timer is cleared after notifying, so another alert needs a new full period
                // over the limit.
                _highCPUConditions[highCPUConditionId] = null;
                return true;
            }
        }
        return false;
    }

    private void CheckProcessStopped(ProcessConditionConfiguration conditionConfiguration, RunningProcesses newProcesses)
    {
        ProcessCondition condition = conditionConfiguration.ProcessCondition;
        string conditionHash = condition.GetHash();

        // Stopped means a match existed in the previous snapshot and none is present now.
        if (!condition.SendNotificationWhenStopped || GetSavedProcess(condition) == null || GetRelevantProcess(condition, newProcesses.Processes) != null)
        {
            return;
        }

        // process stopped!
        RunningProcess stoppedProcess = GetSavedProcess(condition); // should be non-null

        // create notification object
        string notificationIdentifier = NotificationType.PROCESS_STOPPED + ":" + conditionHash;

        Notification notification = NotificationsHelpers.CreateNotification(NotificationType.PROCESS_STOPPED,
            notificationIdentifier,
            condition.NotificationPriority,
            conditionConfiguration.Metadata);
        var parameters = new ProcessNotification(stoppedProcess.Id, stoppedProcess.Name, stoppedProcess.FileName);
        notification.FillParametersString(parameters);

        // create messages
        var title = new NotificationMessage(NotificationTemplate.ProcessStoppedTitle, condition.ProcessName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
        notification.AddTitle(title);
        notification.AddMessage(title);
        notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessStoppedPath, stoppedProcess.FilePath));
        notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessStoppedUsername, stoppedProcess.Username));
        notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageFooter));

        _notificationFilter.ShouldNotify(notification, false);
    }

    private RunningProcess GetSavedProcess(ProcessCondition condition)
    {
        if (_savedProcesses == null || condition == null)
        {
            return null;
        }
        return GetRelevantProcess(condition, _savedProcesses.Processes);
    }

    private RunningProcess GetRelevantProcess(ProcessCondition condition, List<RunningProcess> processes)
    {
        if(processes == null || condition == null)
        {
            return null;
        }

        lock(processes)
        {
            foreach (RunningProcess savedProcess in processes)
            {
                if (string.Equals(savedProcess.FileName, condition.ProcessName, StringComparison.OrdinalIgnoreCase))
                {
                    // ProcessLocation is lower-cased before a case-insensitive compare, which
                    // changes nothing but throws if it is null while IncludeProcessLocation is
                    // set.
                    if (!condition.IncludeProcessLocation || string.Equals(savedProcess.FilePath, condition.ProcessLocation.ToLower(), StringComparison.OrdinalIgnoreCase))
                    {
                        // relevant process
                        return savedProcess;
                    }
                }
            }
        }

        return null;
    }

    private ProcessConditionMonitor GetAntiHangManager()
    {
        if(_engineActism == null)
        {
            // Created lazily once; its status callback returns null when no server is available or
            // the query fails.
            _engineActism = new ProcessConditionMonitor(
                    (timeout, conditions) =>
                    {
                        var server = _commandService.GetServer();
                        if (server == null)
                        {
                            return null;
                        }

                        try
                        {
                            return server.GetProcessStatuses(timeout, conditions);
                        }
                        catch(Exception e)
                        {
                            LogException(e);
                        }

                        return null;
                    });
            _engineActism.AddHangedHandler(OnProcessNotResponding);
        }
        return _engineActism;
    }

    private void OnProcessNotResponding(ProcessStatus status)
    {
        ProcessConditionsConfiguration conditions = RuntimeSettings.GetProcessConditions();
        if (!conditions.Enabled)
        {
            return;
        }

        // Every configured condition with the same hash gets its own notification, each carrying
        // its profile's metadata.
        var relevantConditions = conditions.Conditions.Where(pcc => ProcessConditionEquals(pcc.ProcessCondition, status.Condition));

        foreach (var relevantCondition in relevantConditions)
        {
            string notificationIdentifier = (NotificationType.PROCESS_NOT_RESPONDING + ":" + status.Condition.GetHash());

            // create notification object
            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.PROCESS_NOT_RESPONDING,
                notificationIdentifier,
                status.Condition.NotificationPriority,
                relevantCondition.Metadata);

            // create messages
            var title = new NotificationMessage(NotificationTemplate.ProcessNotRespondingTitle, status.Condition.ProcessName, RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
            notification.AddTitle(title);
            notification.AddMessage(title);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessPath, status.FilePath));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessUsername, status.Username));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.MessageFooter));

            _notificationFilter.ShouldNotify(notification, false);
        }
    }

    private static bool ProcessConditionEquals(ProcessCondition v1, ProcessCondition v2)
    {
        if(v1 == v2)
        {
            return true;
        }
        if(v1 == null || v2 == null)
        {
            return false;
        }

        return v1.GetHash() == v2.GetHash();
    }

    private static void LogException(Exception e)
    {
        if (e == null) return;
        LogMessage(e.ToString());
    }

    private static void LogMessage(string message)
    {

        TraceLog.Trace("ProcessConditions", message, false);
    }
}
