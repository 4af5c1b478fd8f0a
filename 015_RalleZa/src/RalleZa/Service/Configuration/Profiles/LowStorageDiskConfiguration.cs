using System;
using System.Globalization;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>
    /// One profile's free space limit for one disk, found by the disk's id.
    /// </summary>
    public class LowStorageDiskConfiguration
    {
        public string Id { get; set; }

        /// <summary>The disk's name, kept for limits set before disks had ids.</summary>
        [Obsolete("Disks are found by Id; the name only serves to find the id of an older limit.")]
        public string Disk { get; set; }

        public LowStorageDiskUnitMeasure Measure { get; set; }

        public decimal Percentage { get; set; }

        public decimal SizeMB { get; set; }

        public NotificationPriority Priority { get; set; }

        /// <summary>The profile the limit was set in, where it differs from Metadata's.</summary>
        public int? ProfileId { get; set; }

        public ProfileMetadata Metadata { get; set; }

        /// <summary>The limit's identity: disk, measure and value (e.g. "c1|Percentage|10").</summary>
        public string GetHash()
        {
            return string.Join("|", Id, Measure, Measure == LowStorageDiskUnitMeasure.Percentage
                ? Percentage.ToString(CultureInfo.InvariantCulture) : SizeMB.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The limit with its unit, e.g. "10 %" or "2048 MB".</summary>
        public string GetUnitValueFormatted()
        {
            return Measure == LowStorageDiskUnitMeasure.Percentage
                ? Percentage.ToString(CultureInfo.InvariantCulture) + " %"
                : SizeMB.ToString(CultureInfo.InvariantCulture) + " MB";
        }
    }
}
