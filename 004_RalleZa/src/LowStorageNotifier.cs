/*
 * Checks free disk space against configured thresholds and raises low-storage notifications
 * through MonitorService. CheckLowStorage drives the older path: it tests the system drive, then
 * every other drive, against profile configurations. CheckDiskLowStorage drives the newer per-disk
 * path, which resolves each configuration to a drive by Id and builds a single-template or
 * multi-template notification. Both paths throttle through the shared static
 * NotificationTimestamps table, keyed by strings built from a prefix, the profile and, where
 * relevant, the drive name or configuration hash, so repeated checks send at most one notification
 * per key within a 30-second window.
 */
using RalleZa.Common.Extensions;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Helpers;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal static class LowStorageNotifier
{

    /// <summary>Used to track time when last notification was sent</summary>
    internal static Hashtable NotificationTimestamps = new Hashtable();

    private const decimal MinimumLowStorageSize = 0.1m;
    private const decimal MaximumLowStorageSize = 99999m;

    #region [      Low HDD system notification      ]
    /// <summary>
    /// Each block has its own catch, so a failure reading the system drive is only logged and the
    /// non-system drives are still checked; only errors outside those blocks, such as reading the
    /// configurations, also raise an error code.
    /// </summary>
    internal static void CheckLowStorage()
    {
        try
        {
            LowStorageConfiguration[] lowStorageConfigurations = RuntimeSettings.GetLowStorageSystemConfigurations();
            LowStorageConfiguration[] lowStorageConfigurationOthers = RuntimeSettings.GetLowStorageOtherConfigurations();
            if (lowStorageConfigurations.Length > 0)
            {
                try
                {
                    HardDrive hardDrive = DataFactory.GetSystemHardDrive();
                    if (hardDrive == null)
                    {
                        throw new Exception("Cannot get HDD");
                    }
                    foreach (LowStorageConfiguration lsc in lowStorageConfigurations)
                    {
                        LowStorageSystemNotificationOld(hardDrive, lsc);
                    }
                }
                catch (Exception ex)
                {
                    MonitorService.LogException(ex);
                }
            }
            if (lowStorageConfigurationOthers.Length > 0)
            {
                try
                {
                    HardDrives hardDrives = DataFactory.GetHardDrives();
                    if (hardDrives == null || hardDrives.Drives == null)
                    {
                        throw new Exception("Cannot get HDDs");
                    }
                    string systemDriveLetter = DataFactory.GetSystemDriveLetter();
                    if (string.IsNullOrWhiteSpace(systemDriveLetter))
                    {
                        throw new Exception("Cannot get system drive letter");
                    }
                    foreach (HardDrive HDD in hardDrives.Drives)
                    {
                        // Drives whose name begins with the system drive letter are left out
                        // because the first block already covers the system drive; a null entry is
                        // skipped instead of failing the loop.
                        if (HDD != null && !HDD.Name.StartsWith(systemDriveLetter))
                        { 
                            foreach (LowStorageConfiguration lsc in lowStorageConfigurationOthers)
                            {
                                LowStorageOtherNotificationOld(HDD, lsc);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MonitorService.LogException(ex);
                }
            }
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
            MonitorService.GetInstance().HandleErrorCode(ErrorCode.NotificationsLowStorageOldDetailed, ex);
        }
    }

    /// <summary>
    /// Tests one profile's threshold against the system drive and sends when free space is below
    /// it, throttled for 30 seconds under a key built from the profile Id only.
    /// </summary>
    private static void LowStorageSystemNotificationOld(HardDrive HDD, LowStorageConfiguration lsc)
    {
        string itemKey = "##LowStorageSystem##" + lsc.Metadata.ProfileId.ToString();
        bool wasSent = true;

        decimal lowStorageSpace = lsc.LowStorageSpaceSystem;
        bool percentage = lsc.LowStorageSpaceSystemPercentage;

        try
        {
            bool result;
            // Percentage thresholds must lie in 1..99 and size thresholds in 0.1..99999; a value
            // outside those ranges throws, and the catch below only logs it.
            if (percentage == true)
            {
                if (lowStorageSpace > 99m) { throw new Exception($"Provided free health percentage value of system disk [{lowStorageSpace}] is higher than 99"); }
                if (lowStorageSpace < 1m) { throw new Exception($"Provided free health percentage value of system disk [{lowStorageSpace}] is lower than 1"); }

                result = ((decimal)HDD.FreePercentage < lowStorageSpace);
            }
            else
            {
                if (lowStorageSpace > 99999m) { throw new Exception($"Provided free health size value of system disk [{lowStorageSpace}] is higher than {99999}"); }
                if (lowStorageSpace < 0.1m) { throw new Exception($"Provided free health size value of system disk [{lowStorageSpace}] is lower than {0.1}"); }

                // The size threshold is multiplied by 1024 and truncated before it is compared
                // with FreeSizeMB: 2.5 gives 2560, and 0.1 gives 102.
                int lowStorageValue = (int)(lowStorageSpace * 1024); //Calculate to MB
                result = (HDD.FreeSizeMB < lowStorageValue);
            }

            //Take care of retry
            DateTime? preValue = (DateTime?)NotificationTimestamps[itemKey];
            // The finally block records the time whenever wasSent stays true, so a first reading,
            // and every reading that is not low, only stamps the current time and returns. With
            // checks every 10 s and the disk low from t=0: t0 stamps, t10 and t20 are skipped
            // without restamping, t30 sends and stamps, and t60 sends again. A reading that is not
            // low restarts the 30 s wait.
            if (!preValue.HasValue || !result)
            {
                return;
            }
            // Clearing wasSent keeps the older timestamp, so the window is measured from the last
            // send or stamp and is not pushed forward by each skipped check.
            if ((DateTime.Now - preValue.Value).TotalSeconds < 30)
            {
                wasSent = false;
                return;
            }
            //Skip if value already sent at least once, and time is less than 30s

            var notification = NotificationsHelpers.CreateNotification(NotificationType.LOW_STORAGE_SPACE_SYSTEM, lsc.PrioritySendNotificationOnLowStorageSpaceSystem, lsc.Metadata);
            NotificationMessage message = new NotificationMessage(
                NotificationTemplate.NOTIFY_LOW_HDD_FREE_SPACE_SYSTEM_1,
                HDD.Name,
                RuntimeSettings.ComputerName,
                RuntimeSettings.GroupName,
                lowStorageSpace.ToString(),
                percentage ? "Percent" : "MegaBytes",
                HDD.FreeSize,
                HDD.TotalSize);


            NotificationParameters parameters = new LowHDDSpaceNotification(HDD.Id, HDD.Name, (long)HDD.TotalSizeBytes, HDD.FreePercentage, HDD.FreeSizeMB);
            notification.FillParametersString(parameters);
            notification.AddTitle(message);
            notification.AddMessage(message);
            
            MonitorService.GetInstance().ShouldNotify(notification, false);
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
            return;
        }
        finally
        {
            //Track notification sent event time
            if (wasSent == true)
            {
                // This also runs after a caught exception, so a failed or invalid check still
                // stamps the key and delays the next send.
                NotificationTimestamps[itemKey] = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// Follows the same flow as the system-drive check, applied to one non-system drive; its key
    /// adds the drive name, so each drive and profile pair is throttled separately.
    /// </summary>
    private static void LowStorageOtherNotificationOld(HardDrive HDD, LowStorageConfiguration lsc)
    {
        bool wasSent = true;

        String timeDispenserKey = "##LowStorageOther## " + HDD.Name + " ## " + lsc.Metadata.ProfileId.ToString();
        try
        {
            decimal lowStorageSpace = lsc.LowStorageSpaceSystem;
            bool percentage = lsc.LowStorageSpaceSystemPercentage;

            bool result;

            if (percentage == true)
            {
                if (lowStorageSpace > 99m) { throw new Exception($"Provided free health percentage value of non system disk [{lowStorageSpace}] is higher than 99"); }
                if (lowStorageSpace < 1m) { throw new Exception($"Provided free health percentage value of non system disk [{lowStorageSpace}] is lower than 1"); }

                result = ((decimal)HDD.FreePercentage < lowStorageSpace);
            }
            else
            {
                if (lowStorageSpace > 99999m) { throw new Exception($"Provided free health size value of non system disk [{lowStorageSpace}] is higher than {99999}"); }
                if (lowStorageSpace < 0.1m) { throw new Exception($"Provided free health size value of non system disk [{lowStorageSpace}] is lower than {0.1}"); }

                int lowStorageValue = (int)(lowStorageSpace * 1024); //Calculate to MB
                result = (HDD.FreeSizeMB < lowStorageValue);
            }

            //Skip if value already sent at least once, and time is less than 30s
            DateTime? preValue = (DateTime?)NotificationTimestamps[timeDispenserKey];
            if (!preValue.HasValue || !result)
            {
                return;
            }
            if ((DateTime.Now - preValue.Value).TotalSeconds < 30)
            {
                wasSent = false;
                return;
            }

        
            // The subtype carries the drive name, which keeps notifications for different drives
            // under the same type distinct.
            string subType = NotificationType.LOW_STORAGE_SPACE_OTHER + "-" + HDD.Name;
            var notification = NotificationsHelpers.CreateNotification(NotificationType.LOW_STORAGE_SPACE_OTHER, subType, lsc.PrioritySendNotificationOnLowStorageSpaceSystem, lsc.Metadata);

            NotificationMessage message = new NotificationMessage(
                NotificationTemplate.NOTIFY_LOW_HDD_FREE_SPACE_NOT_SYSTEM_1,
                HDD.Name,
                RuntimeSettings.ComputerName,
                RuntimeSettings.GroupName,
                lowStorageSpace.ToString(),
                percentage ? "Percent" : "MegaBytes",
                HDD.FreeSize,
                HDD.TotalSize);

            NotificationParameters parameters = new LowHDDSpaceNotification(HDD.Id, HDD.Name, (long)HDD.TotalSizeBytes, HDD.FreePercentage, HDD.FreeSizeMB);
            notification.FillParametersString(parameters);
            notification.AddTitle(message);
            notification.AddMessage(message);

            MonitorService.GetInstance().ShouldNotify(notification, false);

            return;
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
            return;
        }
        finally
        {
            // As in the system-drive check, every path except the skipped-within-30-seconds one,
            // including exceptions, records the current time.
            if (wasSent == true)
            {
                NotificationTimestamps[timeDispenserKey] = DateTime.Now;
            }
        }
    }
    #endregion

    #region [      Low HDD other notification      ]
    /// <summary>
    /// Newer path: configurations without a resolvable drive Id are dropped, the rest are matched
    /// to live drives by Id, and each match is checked in its own try so one bad configuration does
    /// not stop the others.
    /// </summary>
    internal static void CheckDiskLowStorage()
    {
        try
        {
            LowStorageDiskConfiguration[] diskConfigurations = RuntimeSettings.GetDiskConfigurations();
            if (diskConfigurations.Length == 0)
            {
                return;
            }

            HardDrive[] hardDrives = ComputerDetails.GetHardDrives()
                .Where(e => e != null)
                .ToArray();

            // AssignDiskIds must run before the lookup, because it fills missing Ids from disk
            // names and removes configurations that still have none.
            diskConfigurations = AssignDiskIds(diskConfigurations, hardDrives);//update command to agent is not able to assign Ids, so agent must assign Id from disk name, this step is just backup

            // Ids compare case-insensitively; when two drives share an Id, the first one kept by
            // DistinctBy wins, and drives with a blank Id cannot be matched.
            Dictionary<string, HardDrive> hardDrivesDictionary = hardDrives
                .DistinctBy(e => e.Id, StringComparer.InvariantCultureIgnoreCase)
                .Where(e => !string.IsNullOrWhiteSpace(e.Id))
                .ToDictionary(
                    e => e.Id,
                    e => e,
                    StringComparer.InvariantCultureIgnoreCase
                );

            foreach (LowStorageDiskConfiguration configuration in diskConfigurations)
            {
                HardDrive hardDrive = hardDrivesDictionary.GetValueOrDefault(configuration.Id);
                // A configuration whose drive is not currently present is skipped silently, with
                // no log entry or error code.
                if (hardDrive == null)
                { //this sometimes occurs when drive with notification profile is deleted from PC, and wss try to send notification, we should not log and send alerts if processing not found drives
                    continue;
                }

                try
                {
                    LowStorageNotification(configuration, hardDrive);
                }
                catch (Exception e)
                {
                    MonitorService.LogException(e);
                    MonitorService.GetInstance().HandleErrorCode(ErrorCode.NotificationsLowStorageNew, e);
                }
            }
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
            MonitorService.GetInstance().HandleErrorCode(ErrorCode.NotificationsLowStorageNew, ex);
        }
    }

    /// <summary>
    /// Builds a map from simplified drive name to drive Id, ignoring case; when two names simplify
    /// to the same key, the first drive wins. Configurations that already have an Id pass through
    /// unchanged. The others get the Id looked up from their Disk name, and any that still have a
    /// blank Id are removed from the returned array.
    /// </summary>
    private static LowStorageDiskConfiguration[] AssignDiskIds(LowStorageDiskConfiguration[] configurations, HardDrive[] hardDrives)
    {
        Dictionary<string, string> diskName2UuidMapping = hardDrives
            .Where(hardDrive => !string.IsNullOrWhiteSpace(hardDrive.Name))
            .DistinctBy(e => DiskHelper.SimplifyDiskName(e.Name), StringComparer.InvariantCultureIgnoreCase)
            .ToDictionary(
                e => DiskHelper.SimplifyDiskName(e.Name),
                e => e.Id,
                StringComparer.InvariantCultureIgnoreCase
            );
        return configurations
            .Select(e => {
                if (!string.IsNullOrWhiteSpace(e.Id))
                {
                    return e;
                }
#pragma warning disable CS0618
                // Sets Id on the configuration itself; CS0618 is suppressed because Disk is marked
                // obsolete.
                e.Id = diskName2UuidMapping.GetValueOrDefault(e.Disk);
#pragma warning restore CS0618
                return e;
            })
            .Where(e => !string.IsNullOrWhiteSpace(e.Id))
            .ToArray();
    }

    /// <summary>
    /// Sends when the drive is below the configured percentage or, for any other measure, below
    /// SizeMB, which is compared directly with FreeSizeMB without scaling. Unlike the older path,
    /// the stamp is cleared to null after a send and whenever the disk is not low, so each episode
    /// needs a fresh stamp first. With checks every 10 s and the disk low from t=0: t0 stamps, t10
    /// to t30 wait because 30 still counts as inside the window, t40 sends and clears, t50 stamps
    /// again, and t90 sends.
    /// </summary>
    private static void LowStorageNotification(
        LowStorageDiskConfiguration configuration,
        HardDrive hardDrive
    )
    {
        const string RETRY_TIMEOUT_DISPENSER_KEY_FORMAT = "##LowHDDFreeSpace##{0}##{1}";

        // The key combines the configuration hash with the configuration's own ProfileId, falling
        // back to the metadata profile, so each configuration and profile pair is throttled
        // separately.
        String retryDispenserKey = 
            string.Format(RETRY_TIMEOUT_DISPENSER_KEY_FORMAT, 
                configuration.GetHash(), 
                configuration.ProfileId ?? configuration.Metadata.ProfileId);

        if (configuration.Measure == LowStorageDiskUnitMeasure.Percentage && (decimal)hardDrive.FreePercentage < configuration.Percentage
            || configuration.Measure != LowStorageDiskUnitMeasure.Percentage && (decimal)hardDrive.FreeSizeMB < configuration.SizeMB)
        { //condition is true, send notification     
            DateTime? preValue = (DateTime?)NotificationTimestamps[retryDispenserKey];
            // A missing or cleared stamp means this is the first low reading, so only the time is
            // recorded.
            if (!preValue.HasValue)
            {
                NotificationTimestamps[retryDispenserKey] = DateTime.Now;
                return;
            }

            DateTime parsedPrevValue = preValue.Value;
            TimeSpan timePassedSinceNotifSent = DateTime.Now - parsedPrevValue;
            if (timePassedSinceNotifSent.TotalSeconds <= 30)
            {
                return;//wait for retry
            }

            NotificationTimestamps[retryDispenserKey] = null; //set back to zero

            // The feature flag chooses between one generic template with a preformatted value and
            // separate percentage and size templates.
            var notification =
                MonitorService.GetInstance().SupportedFeatures.SupportLowStorageNotification
                ? CreateSingleNotification(configuration, hardDrive)
                : CreateMultipleNotification(configuration, hardDrive);
            
            MonitorService.GetInstance().ShouldNotify(notification, false);
        }
        else
        {
            // Because the stamp is cleared when the disk is not low, a new low reading must wait a
            // full window again before sending.
            NotificationTimestamps[retryDispenserKey] = null; //set back to zero
        }
    }

    private static Notification CreateSingleNotification(
        LowStorageDiskConfiguration configuration,
        HardDrive hardDrive
    )
    {
        const NotificationTemplate TEMPLATE = NotificationTemplate.NOTIFY_LOW_HDD_FREE_SPACE_1;
        // The single template receives whatever string the configuration's GetUnitValueFormatted
        // produces.
        String measureValue = configuration.GetUnitValueFormatted();
        return CreateNotificationUniversal(configuration, hardDrive, TEMPLATE, measureValue);
    }

    private static Notification CreateMultipleNotification(LowStorageDiskConfiguration configuration, HardDrive hardDrive)
    {
        const NotificationTemplate TEMPLATE_BASED_PERCENTAGE = NotificationTemplate.NOTIFY_LOW_HDD_FREE_SPACE_PERCENTAGE_1;
        const NotificationTemplate TEMPLATE_BASED_MB = NotificationTemplate.NOTIFY_LOW_HDD_FREE_SPACE_SIZE_1;

        NotificationTemplate template = configuration.Measure == LowStorageDiskUnitMeasure.Percentage ? TEMPLATE_BASED_PERCENTAGE : TEMPLATE_BASED_MB;
        // Only the number that matches the selected template is passed, as plain ToString text.
        String value = configuration.Measure == LowStorageDiskUnitMeasure.Percentage
            ? configuration.Percentage.ToString()
            : configuration.SizeMB.ToString();
        return CreateNotificationUniversal(configuration, hardDrive, template, value);
    }

    /// <summary>
    /// Shared builder for both newer templates: the subtype includes the configuration hash, the
    /// drive figures go in as parameters, and one message supplies both title and body.
    /// </summary>
    private static Notification CreateNotificationUniversal(
        LowStorageDiskConfiguration configuration,
        HardDrive hardDrive,
        NotificationTemplate template,
        String measureValue
    )
    {
        //type and subtype
        var type = NotificationType.LOW_HDD_FREE_SPACE;
        // Including the hash keeps notifications from different configurations under the same type
        // apart.
        string subType = $"{NotificationType.LOW_HDD_FREE_SPACE}-{configuration.GetHash()}";

        //parameters
        var notification = NotificationsHelpers.CreateNotification(
            type,
            subType,
            configuration.Priority,
            configuration.Metadata,
            configuration.ProfileId
        );
        notification
            .FillParameters(new LowHDDSpaceNotification(
                                                    hardDrive.Id,
                                                    hardDrive.Name,
                                                    (long)hardDrive.TotalSizeBytes,
                                                    hardDrive.FreePercentage,
                                                    hardDrive.FreeSizeMB
                                                ));

        //message
        NotificationMessage message = new NotificationMessage(
            template,
            hardDrive.GetName(),
            RuntimeSettings.ComputerName,
            RuntimeSettings.GroupName,
            measureValue,
            hardDrive.FreeSize,
            hardDrive.TotalSize
        );
        // Unlike the older path, no separate unit word is passed to the message; measureValue is
        // the only threshold text.
        notification.AddTitle(message);
        notification.AddMessage(message);
        return notification;
    }

    #endregion
}
