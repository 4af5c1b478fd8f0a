namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>
    /// Summary of one region: its virtual machines and the alarms in alarm state. When either
    /// cannot be read, IsError is set with the reason.
    /// </summary>
    public class Overview
    {
        public string Region { get; internal set; }

        public bool IsError { get; internal set; }

        public string ErrorDescription { get; internal set; }

        public int? VirtualMachines { get; internal set; }

        public int? Alarms { get; internal set; }
    }
}
