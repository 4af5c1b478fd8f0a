using System;
using System.Runtime.Serialization;
using System.ServiceProcess;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledService
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// How the service starts, as the service manager names it ("Auto", "Manual", "Disabled").
        /// </summary>
        [DataMember]
        public string StartMode { get; set; }

        [DataMember]
        public ServiceControllerStatus Status { get; set; }

        public bool IsAutomaticallyStarted()
        {
            return string.Equals(StartMode, "Auto", StringComparison.OrdinalIgnoreCase)
                || string.Equals(StartMode, "Automatic", StringComparison.OrdinalIgnoreCase);
        }
    }
}
