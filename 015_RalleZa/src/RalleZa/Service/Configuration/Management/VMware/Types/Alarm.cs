namespace RalleZa.Service.Configuration.Management.VMware.Types
{
    /// <summary>A newly triggered alarm, as ConnectionWithNotification reports it.</summary>
    public class Alarm
    {
        public string Identifier { get; set; }

        public string Name { get; set; }

        /// <summary>True for a red (alarm) status, false for a yellow (warning) one.</summary>
        public bool IsAlarm { get; set; }
    }
}
