using System;
using System.Linq;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Common.Extensions.Legacy
{
    /// <summary>
    /// Raises a high-CPU notification once the computer's CPU usage has stayed at or above the
    /// profile's percentage for its number of minutes across successive checks, naming the process
    /// that uses the most CPU.
    /// </summary>
    internal sealed class HighCpuMonitor : IFailureInfo
    {
        private readonly ISystemProcessesService _systemProcessesService;
        private readonly int _cpuUsagePercentage;
        private readonly int _minutesDelay;
        private readonly ProfileMetadata _profileMetadata;
        private readonly NotificationPriority _notificationPriority;
        private DateTime? _firstTimeDetected;

        public HighCpuMonitor(ISystemProcessesService systemProcessesService, int cpuUsagePercentage, int minutesDelay, NotificationPriority? notificationPriority, ProfileMetadata profileMetadata)
        {
            _systemProcessesService = systemProcessesService;
            _cpuUsagePercentage = cpuUsagePercentage;
            _minutesDelay = minutesDelay;
            _profileMetadata = profileMetadata;
            _notificationPriority = notificationPriority ?? NotificationType.HIGH_CPU_USAGE.DefaultPriority;
        }

        public void Reset()
        {
            int cpuUsage = ComputerDetails.CPUUsageOverall;
            if (cpuUsage < _cpuUsagePercentage)
            {
                _firstTimeDetected = null;
                return;
            }

            // The first high reading only starts the timer.
            if (!_firstTimeDetected.HasValue)
            {
                _firstTimeDetected = DateTime.Now;
                return;
            }

            if ((DateTime.Now - _firstTimeDetected.Value).TotalMinutes < _minutesDelay)
            {
                return;
            }

            _firstTimeDetected = null;

            Notification notification = NotificationsHelpers.CreateNotification(NotificationType.HIGH_CPU_USAGE, _notificationPriority, _profileMetadata);
            if (MonitorService.GetInstance().IsNotificationSuppressed(notification.Identifier))
            {
                return;
            }

            var message = new NotificationMessage(NotificationTemplate.HIGH_CPU_USAGE, _minutesDelay, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, _cpuUsagePercentage.ToString(), _minutesDelay.ToString());
            notification.AddTitle(message);
            notification.AddMessage(message);

            RunningProcess topProcess = _systemProcessesService.GetProcesses(false).Processes.OrderByDescending(process => process.CPUPercentage).FirstOrDefault();
            if (topProcess != null)
            {
                notification.AddMessage(new NotificationMessage(NotificationTemplate.DescriptionProcessCPUUsage, topProcess.Name, topProcess.CPUPercentage.ToString()));
            }

            MonitorService.GetInstance().ShouldNotify(notification, false);
        }

        public string GetMessage() => $"HighCpuMonitor(percentage:{_cpuUsagePercentage}, minutesDelay:{_minutesDelay}, notificationPriority:{_notificationPriority}, PID:{_profileMetadata.ProfileId})";

        public ErrorCode GetErrorCode() => ErrorCode.HIGH_CPU_USAGE;

        public ErrorContext GetErrorContext() => ErrorContext.Cpu;

        public string GetSource()
        {
            return @"CPU";
        }

        public int GetRetryCount()
        {
            return 2;
        }
    }
}
