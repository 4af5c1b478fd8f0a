using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles.Settings
{
    /// <summary>Whether the computer is in maintenance, as its configuration reports it.</summary>
    [DataContract]
    public class MaintenanceScheduleSettings : ProfileSettings
    {
        [DataMember]
        public bool? MaintenanceMode { get; set; }
    }
}
