using System;
using System.IO;
using System.Linq;
using System.Management;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;

internal sealed class DriveUsageCollector : ReportModule<DrivesUsageData>
{
    internal DriveUsageCollector() : base(ReportStatisticsModuleType.DriveUsage)
    {
    }

    /// <summary>
    /// Fills the container with one entry per volume that has a DeviceID. Returns false if the
    /// volume query fails or finds no volumes; a failed encryption query still returns true.
    /// </summary>
    static bool GetDriveInformation(DrivesUsageData dataContainer)
    {
        try
        {
            var systemDriveLetter = Path.GetPathRoot(Environment.SystemDirectory);

            var query = "SELECT Capacity, DeviceID, DriveType, FileSystem, FreeSpace, Name, VolumeName FROM Win32_Volume";
            using var searcher = new ManagementObjectSearcher(query);
            foreach (var diskRaw in searcher.Get())
            {
                // Results that are not ManagementObject are disposed and skipped so each result is
                // released.
                if (diskRaw is not ManagementObject disk)
                {
                    diskRaw?.Dispose();
                    continue;
                }
                using (disk)
                {
                    try
                    {
                        // Volumes without a DeviceID are skipped, because the id is the key of the
                        // entry.
                        var id = (string)disk.Properties["DeviceID"].Value;
                        if (string.IsNullOrWhiteSpace(id))
                            continue;

                        var driveUsageData = new DriveUsageData { Id = id };
                        try
                        {
                            id = (string)disk.Properties["Name"].Value;
                            if (!string.IsNullOrWhiteSpace(id))
                            {
                                driveUsageData.Name = new StringValue { Value = id };
                                // Name is a root such as "C:\", so the system drive is the one
                                // whose root path starts with this name.
                                driveUsageData.System = new BoolValue { Value = systemDriveLetter.StartsWith(id) };
                            }
                            else
                                driveUsageData.System = new BoolValue { Value = false };
                        }
                        catch
                        {
                            //ignored
                        }

                        //compute disk free percentage on our own (BEGIN)
                        var freeSpace = (ulong)disk.Properties["FreeSpace"].Value;
                        // Capacity and FreeSpace arrive as unsigned 64-bit values; a zero capacity
                        // leaves size and percentage unset to avoid dividing by zero.
                        var capacity = (ulong)disk.Properties["Capacity"].Value;
                        if (capacity > 0)
                        {
                            // Percentage is set only for 0 < free < capacity and rounds down, for
                            // example 250 of 1000 gives 25. Multiplying by 100 first keeps
                            // precision in integer math.
                            if (freeSpace > 0 && freeSpace < capacity)
                                driveUsageData.FreePercentage = new IntegerValue { Value = (int)(100 * freeSpace / capacity) };

                            // Sizes are reported in KiB, for example 1073741824 bytes gives
                            // 1048576.
                            driveUsageData.TotalValue = new LongValue { Value = (long)(capacity / 1024) };
                            driveUsageData.FreeValue = new LongValue { Value = (long)(freeSpace / 1024) };
                        }

                        //compute disk free percentage on our own (END)

                        var fileSystem = (string)disk.Properties["FileSystem"].Value;
                        if (!string.IsNullOrWhiteSpace(fileSystem))
                            driveUsageData.FileSystem = new StringValue { Value = fileSystem };

                        // DriveType codes used here: 2 removable, 3 fixed, 4 network. Other codes
                        // leave VolumeType unset.
                        var driveType = (uint)disk.Properties["DriveType"].Value;
                        driveUsageData.IsRemote = new BoolValue { Value = driveType == 4 };
                        driveUsageData.IsRemovable = new BoolValue { Value = driveType == 2 };

                        var volumeName = (string)disk.Properties["VolumeName"].Value;
                        if (!string.IsNullOrWhiteSpace(volumeName))
                            driveUsageData.VolumeName = new StringValue { Value = volumeName };

                        var volumeType = string.Empty;
                        switch (driveType)
                        {
                            case 2:
                                volumeType = DriveType.Removable.ToString(); break;
                            case 3:
                                volumeType = DriveType.Fixed.ToString(); break;
                            case 4:
                                volumeType = DriveType.Network.ToString(); break;
                        }

                        if (!string.IsNullOrWhiteSpace(volumeType))
                            driveUsageData.VolumeType = new StringValue { Value = volumeType };

                        // A failure on one volume is traced and skips only that volume.
                        dataContainer.Drives.Add(driveUsageData);
                    }
                    catch (Exception ex)
                    {
                        TraceError("Exception querying Win32_Volume on DriveReport service", ex);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            TraceError("Exception querying Win32_Volume on DriveReport service", ex);
            return false;
        }

        // Encryption is matched against volumes already collected, so there is nothing to do with
        // an empty list.
        if (dataContainer.Drives.Count == 0)
            return false;

        //query with BitLocker
        try
        {
            //encryption [BEGIN]
            using var bitLockerSearch = new ManagementObjectSearcher(@"root\CIMV2\security\MicrosoftVolumeEncryption", "SELECT * FROM Win32_EncryptableVolume");
            foreach (var bitLockerItemRaw in bitLockerSearch.Get())
            {
                if (bitLockerItemRaw is not ManagementObject bitLockerItem)
                {
                    bitLockerItemRaw?.Dispose();
                    continue;
                }
                using (bitLockerItem)
                {
                    var driveLetter = (string)bitLockerItem.Properties["DriveLetter"].Value;
                    if (!string.IsNullOrWhiteSpace(driveLetter))
                    {
                        // Matching ignores case and the trailing backslash (Name "C:\" matches
                        // DriveLetter "C:"). Name.Value is read without a null check, so an
                        // entry with no Name throws here, and the catch below ends the whole
                        // encryption pass.
                        var existingItem = dataContainer.Drives.FirstOrDefault(item => item.Name.Value.TrimEnd('\\').Equals(driveLetter.TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase));
                        if (existingItem is not null)
                        {
                            //1 - ProtectionStatus == On
                            //0 - ProtectionStatus == OFF
                            var protectionStatus = Convert.ToBoolean((uint)bitLockerItem.Properties["ProtectionStatus"].Value);
                            // ProtectionStatus 1 means on and 0 means off; any nonzero value
                            // becomes true.
                            existingItem.IsEncrypted = new BoolValue { Value = protectionStatus };
                        }
                    }
                }
            }
        }
        catch
        {
            //do not care
        }

        //query with BitLocker
        return true;
    }

    /// <summary>
    /// Clears the previous report first, so a failed refresh does not leave stale drives behind.
    /// </summary>
    internal override bool ShouldResetAfterMessage(DrivesUsageData dataContainer)
    {
        dataContainer.Drives.Clear();
        return GetDriveInformation(dataContainer);
    }
}
