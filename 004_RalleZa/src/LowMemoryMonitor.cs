/*
 * Compares free memory with a percentage threshold each time Reset is called. It raises a
 * low-memory notification once memory has stayed below that threshold for the configured number of
 * minutes. The only state kept between calls is when low memory was first seen, which clears when
 * memory recovers or a notification is attempted. A notification carries the free and total
 * figures, the threshold, the delay and up to ten processes ranked by private memory, and goes to
 * MonitorService unless suppressed.
 */
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types.Profiles;

internal sealed class LowMemoryMonitor : IFailureInfo
{
    private readonly ISystemProcessesService _systemProcessesService;
    private readonly int _threshold;
    private readonly int _minutesDelay;
    private readonly ProfileMetadata _profileMetadata;
    private readonly NotificationPriority _notificationPriority;
    /// <summary>
    /// Null while memory is at or above the threshold. Set on the first low reading.
    /// </summary>
    private DateTime? _firstTimeDetected;

    #region Constructor

    public LowMemoryMonitor(ISystemProcessesService systemProcessesService, int threshold, int minutesDelay, NotificationPriority? notificationPriority, ProfileMetadata profileMetadata)
    {
        _systemProcessesService = systemProcessesService;
        _threshold = threshold;
        _minutesDelay = minutesDelay;
        _profileMetadata = profileMetadata;

        // Without an explicit priority, the default priority of the LOW_MEMORY type is used.
        _notificationPriority = notificationPriority ?? NotificationType.LOW_MEMORY.DefaultPriority;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Generate an automation notification.
    /// </summary>
    public void Reset()
    {
        ulong memoryAvailable = ComputerDetails.FreeMemoryOverall;
        ulong totalMemory = ComputerDetails.TotalMemoryOverall;
        // A zero total would divide by zero, so the check is skipped and the first-detection time
        // is left unchanged.
        if (totalMemory == 0)
        {
            return;
        }

        // The free percentage is truncated: 1,500 free of 8,000 gives 18, and with a threshold of
        // 20 that counts as low.
        int memoryPercent = (int)(100 * memoryAvailable / totalMemory);
        if (memoryPercent >= _threshold)
        {
            _firstTimeDetected = null;
            return;
        }

        if (!_firstTimeDetected.HasValue)
        {
            _firstTimeDetected = DateTime.Now;
            return;
        }

        TimeSpan timeElapsedSinceFirstWarning = DateTime.Now - _firstTimeDetected.Value;
        // With a 5-minute delay, a call at 3 minutes returns here, and a call at 5 minutes or
        // later goes on to notify.
        if (timeElapsedSinceFirstWarning.TotalMinutes < _minutesDelay)
        {
            return;
        }

        // Cleared before the suppression check, so even a suppressed notification restarts the
        // delay.
        _firstTimeDetected = null;

        // Make sure we don't send our notification with KB available as 0.
        if (memoryAvailable == 0)
        {
            memoryAvailable = 1;
        }

        Notification notification = NotificationsHelpers.CreateNotification(NotificationType.LOW_MEMORY, _notificationPriority, _profileMetadata);

        if (MonitorService.GetInstance().IsNotificationSuppressed(notification.Identifier))
        {
            return;
        }

        int warningFreePercent = memoryPercent;

        // Divides by 1024 and adds one, so 2,048 becomes 3.
        ulong memoryAvailableKb = memoryAvailable / 1024 + 1;
        ulong memoryTotalKb = totalMemory / 1024 + 1;

        string notificationMemoryAvailableKbSuffix = StringResolver.GetString(-3860904);
        string notificationMemoryAvailableKb = memoryAvailableKb + notificationMemoryAvailableKbSuffix;
        string notificationMemoryTotalKb = memoryTotalKb + notificationMemoryAvailableKbSuffix;

        var lowMemoryNotification = new LowMemoryNotification(memoryTotalKb, memoryAvailableKb, warningFreePercent);

        var message = new NotificationMessage(NotificationTemplate.LOW_MEMORY_GENERAL_STATS, _minutesDelay,
            RuntimeSettings.ComputerName, RuntimeSettings.GroupName, _threshold.ToString(), notificationMemoryAvailableKb, notificationMemoryTotalKb, _minutesDelay.ToString());

        notification.AddTitle(message);
        notification.AddMessage(message);

        RunningProcesses processes = _systemProcessesService.GetProcesses(false);
        // Each PrivateMemorySize must parse as a whole number once the suffix is removed,
        // otherwise long.Parse throws. The query is lazy, so FirstOrDefault, Count and the loop
        // below each re-run the sort.
        IEnumerable<RunningProcess> topMemUsageProcesses = processes.Processes
            .OrderByDescending(process => long.Parse(process.PrivateMemorySize.Replace(notificationMemoryAvailableKbSuffix, string.Empty)))
            .Take(10);

        RunningProcess topProcess = topMemUsageProcesses.FirstOrDefault();
        if (topProcess != null)
        {
            lowMemoryNotification.ProcessName = topProcess.Name;
            lowMemoryNotification.ProcessFileName = topProcess.FileName;
            lowMemoryNotification.ProcessUsagePercentage = topProcess.CPUPercentage;
        }

        int itemsCount = topMemUsageProcesses.Count();
        
        // The column header is added only when at least one process will be listed.
        if (itemsCount > 0)
        {
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOW_MEMORY_TOP_PROCESS_NAME_COLUMN));
        }

        foreach (RunningProcess it in topMemUsageProcesses)
        {
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOW_MEMORY_TOP_PROCESS, it.Name, it.FileName, it.PrivateMemorySize));
        }

        notification.FillParameters(lowMemoryNotification);
        MonitorService.GetInstance().ShouldNotify(notification, false);
    }

    #endregion

    #region IFailureInfo Members

    public string GetMessage() => $"LowMemoryChecker(threshold:{_threshold}, minutesDelay:{_minutesDelay}, notificationPriority:{_notificationPriority}, PID:{_profileMetadata.ProfileId})";
    public ErrorCode GetErrorCode() => ErrorCode.LowMemory;
    public ErrorContext GetErrorContext() => ErrorContext.SingleExecution;

    public string GetSource()
    {
        return StringResolver.GetString(-3860906);
    }

    public int GetRetryCount()
    {
        return 2;
    }
    #endregion
}
