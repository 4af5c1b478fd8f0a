/*
 * Watches overall CPU usage across repeated Reset calls and raises a low-CPU notification once
 * usage has stayed below a percentage for a number of minutes. The only state is the time the
 * current low stretch began. It is set on the first low sample and cleared as soon as a sample
 * reaches the limit. The other members describe this check as a failure with a fixed code, source,
 * context and retry count.
 */
using System;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Profiles;

/// <summary>
/// A class for Low CPU Usage notifications.
/// </summary>
internal sealed class LowCpuUsageCheck : IFailureInfo
{
    /// <summary>
    /// Start of the current stretch below the limit, or null while usage is at or above it.
    /// </summary>
    private DateTime? _activeFullCpuUsageDateTime;

    private readonly int _minCpuUsagePercentage;

    private readonly int _minCpuUsageBelowLimitMinutes;

    private readonly ProfileMetadata _profileMetadata;

    private readonly NotificationPriority _notificationPriority;

    public LowCpuUsageCheck(int minCpuUsagePercentage, int minCpuUsageBelowLimitMinutes, NotificationPriority? cpuUsageNotificationPriority, ProfileMetadata profileMetadata)
    {
        _minCpuUsagePercentage = minCpuUsagePercentage;
        _minCpuUsageBelowLimitMinutes = minCpuUsageBelowLimitMinutes;
        _profileMetadata = profileMetadata;
        // If no priority is configured, the default priority of the low-CPU notification type is
        // used.
        _notificationPriority = cpuUsageNotificationPriority ?? NotificationType.LOW_CPU_USAGE.DefaultPriority;
    }

    /// <summary>
    /// Verify that CPU usage does not stay below the CPU profile minimum for the configured time.
    /// </summary>
    public void Reset()
    {
        var cpuUsagePercentage = ComputerDetails.CPUUsageOverall;
        // Usage equal to the limit counts as enough, so a sample at exactly the minimum ends the
        // stretch.
        if (cpuUsagePercentage >= _minCpuUsagePercentage)
        {
            _activeFullCpuUsageDateTime = null;
            return;
        }

        // The first low sample only starts the clock, so no notification comes from it, even with
        // a zero-minute limit.
        if (_activeFullCpuUsageDateTime == null)
        {
            _activeFullCpuUsageDateTime = DateTime.Now;
            return;
        }

        var cpuUsageDateTime = _activeFullCpuUsageDateTime.Value;
        // The start time is not cleared after notifying, so every further low sample passes a
        // notification to the monitor again. For example, with 20% and 10 minutes, low samples at
        // minute 0, 5 and 10 record, skip and notify, and a low sample at minute 11 notifies
        // again.
        if ((DateTime.Now - cpuUsageDateTime).TotalMinutes >= _minCpuUsageBelowLimitMinutes)
        {
            var notification = NotificationsHelpers.CreateNotification(NotificationType.LOW_CPU_USAGE, _notificationPriority, _profileMetadata);

            var message = new NotificationMessage(NotificationTemplate.LOW_CPU_USAGE, _minCpuUsageBelowLimitMinutes, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, _minCpuUsagePercentage.ToString(), _minCpuUsageBelowLimitMinutes.ToString());

            notification.AddTitle(message);
            notification.AddMessage(message);

            MonitorService.GetInstance().ShouldNotify(notification, false);
        }
    }

    public string GetMessage()
    {
        return $@"Low CPU usage below {_minCpuUsagePercentage} for {_minCpuUsageBelowLimitMinutes} minutes (with {_notificationPriority}) (CPU {_profileMetadata.ProfileId})";
    }

    public ErrorCode GetErrorCode()
    {
        return ErrorCode.LOW_CPU_USAGE;
    }

    public string GetSource()
    {
        return @"CPU";
    }

    public int GetRetryCount()
    {
        return 2;
    }

    public ErrorContext GetErrorContext()
    {
        return ErrorContext.Cpu;
    }
}
