/*
 * Runs a periodic low-memory check that raises a LOW_MEMORY notification once free memory has
 * stayed below a percentage of total for a configured number of minutes. Each Execute call
 * computes the free percentage, clears the timer when memory recovers, starts it on the first low
 * reading, and acts once the interval has passed, then clears it again. The notification carries
 * memory figures and the ten processes with the most private memory. It is skipped when a
 * notification with the same identifier is already pending.
 */
using System;
using System.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Profiles;

internal sealed class ProcessMemoryAlert : IOperationResult
{
    private readonly ISystemProcessesService _systemProcessesService;
    private readonly int _thresholdPercentage;
    private readonly int _monitoringInterval;
    /// <summary>
    /// Start of the current unbroken low-memory stretch; null while memory is above the threshold,
    /// and again after each interval that reached the notification step.
    /// </summary>
    private DateTime? _lowMemoryDetectedSince;
    private readonly ProfileMetadata _profile;
    private readonly NotificationPriority _priority;

    public ProcessMemoryAlert(ISystemProcessesService systemProcessesService, int thresholdPercentage, int monitoringInterval, NotificationPriority? priority, ProfileMetadata profile)
    {
        _systemProcessesService = systemProcessesService;
        _thresholdPercentage = thresholdPercentage;
        _monitoringInterval = monitoringInterval;
        _profile = profile;
        // With no priority given, the LOW_MEMORY type's default priority is used.
        _priority = priority ?? NotificationType.LOW_MEMORY.DefaultPriority;
    }

    public void Execute()
    {
        var free = ComputerDetails.FreeMemoryOverall;
        var total = ComputerDetails.TotalMemoryOverall;

        // A zero total would divide by zero, so the check is skipped.
        if (total == 0)
        {
            return;
        }
        // The percentage is an integer and truncated: free 1,500 of total 8,000 gives 150,000 /
        // 8,000 = 18.
        var current = (int)((100 * free) / total);

        if (current >= _thresholdPercentage)
        {
            _lowMemoryDetectedSince = null;
            return;
        }

        if (!_lowMemoryDetectedSince.HasValue)
        {
            _lowMemoryDetectedSince = DateTime.Now;
            return;
        }

        var delta = DateTime.Now - _lowMemoryDetectedSince.Value;
        // E.g. with a 10-minute interval, readings at 0 and 6 minutes do nothing, and the first
        // reading at 10 minutes or later goes on to notify.
        if (delta.TotalMinutes < _monitoringInterval)
        {
            return;
        }

        // available memory is in KB
        _lowMemoryDetectedSince = null;
        if (free == 0)
        {
            // fake value to ensure the message is still sent
            free = 1;
        }
        var notification = NotificationsHelpers.CreateNotification(NotificationType.LOW_MEMORY, _priority, _profile);

        if (AgentRuntime.GetCurrent().NotificationOfTypesPending(notification.Identifier))
        {
            //Don't add notification to adapter, because it'll be covered by staled notification
            return;
        }

        // The value is divided by 1024 and then 1 is added: 1,500 gives 2 and 2,048 gives 3. The
        // results are labeled MB.
        var free_kb = (free / 1024) + 1;
        var total_kb = (total / 1024) + 1;

        var str_free_mb = free_kb.ToString() + "MB";
        var str_total_mb = total_kb.ToString() + "MB";

        var notificationParameters = new LowMemoryNotification(total_kb, free_kb, current);
        var notificationMessage = new NotificationMessage(
                NotificationTemplate.LOW_MEMORY_MESSAGE,
                _monitoringInterval,
                RuntimeSettings.ComputerName,
                RuntimeSettings.GroupName,
                _thresholdPercentage.ToString(),
                str_free_mb,  //Current Free Memory
                str_total_mb, //Total Machine Memory
                _monitoringInterval.ToString()
                );

        notification.AddTitle(notificationMessage);
        notification.AddMessage(notificationMessage);

        var processes = _systemProcessesService.GetProcesses(false);
        // Sizes are parsed after the MB suffix is stripped. topTen is a deferred query, so
        // FirstOrDefault, Count and the loop each sort the process list again.
        var topTen = processes.Processes.OrderByDescending(o => long.Parse(o.PrivateMemorySize.Replace("MB", string.Empty))).Take(10);
        var topOne = topTen.FirstOrDefault();
        if (topOne != null)
        {
            notificationParameters.ProcessName = topOne.Name;
            notificationParameters.ProcessFileName = topOne.FileName;
            notificationParameters.ProcessUsagePercentage = topOne.CPUPercentage;
        }

        if (topTen.Count() > 0)
            notification.AddMessage(new NotificationMessage(NotificationTemplate.TOP_10_MEMORY_HEADER));

        foreach (var process in topTen)
        {
            notification.AddMessage(new NotificationMessage(NotificationTemplate.TOP_10_MEMORY, process.Name, process.FileName, process.PrivateMemorySize));
        }

        notification.FillParameters(notificationParameters);
        AgentRuntime.GetCurrent().Notify(notification, false);
    }

    /// <summary>
    /// Joins the threshold, interval, priority and profile id, so the token changes whenever any of
    /// these settings changes.
    /// </summary>
    public string GetModuleStateToken()
    {
        return string.Format("{0}_{1}_{2}_{3}", _thresholdPercentage, _monitoringInterval, _priority, _profile.ProfileId);
    }

    public ErrorCode GetErrorCode()
    {
        return ErrorCode.LowMemory;
    }

    public CheckKind GetOutput()
    {
        return CheckKind.LowMemory;
    }

    public string GetName()
    {
        return "Text_LowMemory";
    }

    public int GetExitCode()
    {
        return 2;
    }
}
