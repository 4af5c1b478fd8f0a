namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>A CloudWatch alarm: its name, which identifies it in its region, and its state.</summary>
    public class Alarm
    {
        public string Name { get; internal set; }

        public AlarmStatus Status { get; internal set; }
    }
}
