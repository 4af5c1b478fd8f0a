namespace RalleZa.Types
{
    public enum AmazonAlarmStatus
    {
    }
}
