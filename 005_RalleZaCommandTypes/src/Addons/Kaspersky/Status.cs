using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// Returns the current status of Kaspersky Internet Security
    /// </summary>
    public class Status : OperationResult
    {
        /// <summary>
        /// True if Kaspersky Internet Security is installed. False otherwise.
        /// </summary>
        public bool Installed;
        /// <summary>
        /// True if currently scanning. False Otherwise.
        /// </summary>
        public bool Scanning;
        /// <summary>
        /// True if currently updating. False otherwise.
        /// </summary>
        public bool Updating;
        /// <summary>
        /// True if reboot is pending to finish installation or update. False otherwise.
        /// </summary>
        public bool RebootPending;
        /// <summary>
        /// True if one or more protection components are disabled. False otherwise.
        /// </summary>
        public bool ProtectionDisabled;
        /// <summary>
        /// True if license is expired. False otherwise.
        /// </summary>
        public bool LicenseExpired;
        /// <summary>
        /// True if virus definitions are out of date. False otherwise.
        /// </summary>
        public bool VirusDefinitionsOutOfDate;
        /// <summary>
        /// True if an allowed upgrade is available. False otherwise.
        /// </summary>
        public bool UpgradeAvailable;
    }
}
