namespace RalleZa.CloudManagement.Amazon.Types
{
    public enum AlarmStatus
    {
        Ok,
        Alarm,
        InsufficientData
    }
}
