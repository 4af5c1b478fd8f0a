using System;
using System.IO;
using RalleZa;
using RalleZa.Service.Configuration;

/// <summary>
/// The agent's watchdog: a scheduled task that starts the agent's service at system start and
/// every five minutes, so a service that stopped comes back.
/// </summary>
internal sealed class TaskInstaller
{
    private const int IntervalMinutes = 5;

    private readonly ScheduledTaskController scheduledTasks;

    public TaskInstaller(ScheduledTaskController scheduledTasks)
    {
        this.scheduledTasks = scheduledTasks;
    }

    private static string TaskName => GlobalBrandConfig.Instance.WindowsServiceName + " Watchdog";

    public void Install()
    {
        string serviceName = GlobalBrandConfig.Instance.WindowsServiceName;
        scheduledTasks.InstallTask(TaskName, "Starts " + serviceName + " when it is not running.",
            Path.Combine(Environment.SystemDirectory, "sc.exe"), "start \"" + serviceName + "\"", IntervalMinutes);
    }

    public void Uninstall()
    {
        scheduledTasks.UninstallTask(TaskName);
    }
}
