using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons.Webroot
{
    /// <summary>
    /// Returns the current status of Webroot SecureAnywhere
    /// </summary>
    public class Status : OperationResult
    {
        /// <summary>
        /// True if currently scanning. False otherwise.
        /// </summary>
        public bool Scanning;
        /// <summary>
        /// True if the license is expired. False otherwise.
        /// </summary>
        public bool LicenseExpired;
        /// <summary>
        /// True if one or more threats are active. False otherwise.
        /// </summary>
        public bool Infected;
        /// <summary>
        /// True if the installation is managed from a console group. False otherwise.
        /// </summary>
        public bool Managed;
        /// <summary>
        /// True if currently cleaning up threats. False otherwise.
        /// </summary>
        public bool CurrentlyCleaning;
    }
}
