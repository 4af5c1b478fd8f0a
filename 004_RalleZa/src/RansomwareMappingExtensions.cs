using System;
using System.Linq;
using RalleZa.Types;
using RalleZa.Types.Addons.RansomwareProtection;

static class RansomwareMappingExtensions
{
    #region AntiRansomware

    /// <summary>
    /// Maps a policy onto the service configuration message; upload of logs on alert is always off
    /// here, whatever the policy says.
    /// </summary>
    public static RalleZa.Service.Addons.RansomwareProtection.Types.AntiransomwareSetConfigurationMessage ToServiceConfiguration(this Policy policy)
    {
        //set defaults here
        var defaultResult = new RalleZa.Service.Addons.RansomwareProtection.Types.AntiransomwareSetConfigurationMessage
        {
            IncludeAllLocalDrives = policy.WatchAllDrives,
            KillProcessesOnAlert = policy.KillDetectedProcs,
            UploadLogsOnAlert = false
        };

        // The root of the system drive is always watched, added before any policy paths, even when
        // the policy lists none.
        defaultResult.WatchedFolderPaths.Add(System.IO.Path.GetPathRoot(Environment.SystemDirectory)!);
        // Add with a collection appends every item, so an empty policy list adds nothing.
        defaultResult.IgnoredFileExtensions.Add(policy.ExcludedFileExtensions);
        defaultResult.WatchedFolderPaths.Add(policy.WatchPaths);
        defaultResult.IgnoredFolderPaths.Add(policy.ExcludedFolders);

        return defaultResult;
    }

    /// <summary>
    /// Copies a detection event into the public event type field by field, including the file lists
    /// and processes.
    /// </summary>
    public static Event ToPublicEvent(this RalleZa.Service.Addons.RansomwareProtection.Types.AntiransomwareDetectionEvent arEvent)
    {
        var result = new Event
        {
            AlertTime = arEvent.AlertTime,
            DetectionTime = arEvent.DetectionTime,
            Type = arEvent.Type,
            Extension = arEvent.Extension,
            LogFilePath = arEvent.LogFilePath
        };

        result.PossibleEncryptedFiles.Add(arEvent.PossibleEncryptedFiles);
        result.DeletedFiles.Add(arEvent.DeletedFiles);
        result.PossibleRansomNotes.Add(arEvent.PossibleRansomNotes);

        // Only process Id and Name carry over; any other process fields are not copied.
        result.Processes.Add(arEvent.Processes.Select(item => new Event.Types.Process
        {
            Id = item.Id,
            Name = item.Name
        }));

        return result;
    }

    #endregion

    #region NotificationPriority

    /// <summary>
    /// Any value outside the four known levels maps to CRITICAL, so an unknown value is treated as
    /// the most urgent.
    /// </summary>
    public static NotificationPriority ToPublicNotificationPriority(this Policy.Types.NotificationPriority priority)
    {
        return priority switch
        {
            Policy.Types.NotificationPriority.CRITICAL => NotificationPriority.CRITICAL,
            Policy.Types.NotificationPriority.ELEVATED => NotificationPriority.ELEVATED,
            Policy.Types.NotificationPriority.NORMAL   => NotificationPriority.NORMAL,
            Policy.Types.NotificationPriority.LOW      => NotificationPriority.LOW,
            _                                          => NotificationPriority.CRITICAL
        };
    }

    #endregion
}
