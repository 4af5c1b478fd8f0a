using System;

namespace RalleZa.Addons.Webroot.Types
{
    /// <summary>
    /// A threat as Webroot SecureAnywhere reports it.
    /// </summary>
    public sealed class Threat
    {
        public DateTime? DetectionTime { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }
    }
}
