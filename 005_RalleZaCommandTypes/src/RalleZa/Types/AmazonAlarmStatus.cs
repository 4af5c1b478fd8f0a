namespace RalleZa.Types
{
    public enum AmazonAlarmStatus
    {
        Ok,
        Alarm,
        InsufficientData
    }
}
