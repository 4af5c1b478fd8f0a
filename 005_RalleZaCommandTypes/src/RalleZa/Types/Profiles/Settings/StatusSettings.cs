using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles.Settings
{
    /// <summary>
    /// Which changes of the computer's state (start, shut down, suspend, wake up) the computer's
    /// configuration reports, as the configuration sync sends it.
    /// </summary>
    [DataContract]
    public class StatusSettings : ProfileSettings
    {
        [DataMember]
        public bool SendNotificationOnStartUp { get; set; }

        [DataMember]
        public bool SendNotificationOnShutDown { get; set; }

        [DataMember]
        public bool SendNotificationOnSuspend { get; set; }

        [DataMember]
        public bool SendNotificationOnWakeUp { get; set; }
    }
}
