using System;

namespace RalleZa.CommandTypes.Addons.Webroot
{
    /// <summary>
    /// A threat found by Webroot SecureAnywhere.
    /// </summary>
    public class Threat
    {
        /// <summary>
        /// The time at which the threat was detected, if known.
        /// </summary>
        public DateTime? DetectionTime;
        /// <summary>
        /// The threat name.
        /// </summary>
        public string Name;
        /// <summary>
        /// The path of the infected file.
        /// </summary>
        public string Path;
    }
}
