namespace RalleZa.Types
{
    public enum VMwareAlarmState
    {
    }
}
