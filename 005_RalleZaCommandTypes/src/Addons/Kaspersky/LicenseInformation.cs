using System;

using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// Contains all license related information.
    /// </summary>
    public class LicenseInformation : OperationResult
    {
        /// <summary>
        /// Whether current license is valid
        /// </summary>
        public bool CurrentLicenseValid;
        /// <summary>
        /// Serial number of current license
        /// </summary>
        public string CurrentLicenseSerialNumber;
        /// <summary>
        /// The expiration date of the current license (empty date if no expiration)
        /// </summary>
        public DateTime? CurrentLicenseExpiration; // if no expiration, store empty DateTime
        /// <summary>
        /// Whether next license is valid (null indicates that there is no next license)
        /// </summary>
        public bool? NextLicenseValid; // bool? used to indicate no next license
        /// <summary>
        /// The serial number of the next license
        /// </summary>
        public string NextLicenseSerialNumber;
        /// <summary>
        /// The expiration date of the next license (empty date if no expiration)
        /// </summary>
        public DateTime? NextLicenseExpiration; // if no expiration, store empty DateTime
    }
}
