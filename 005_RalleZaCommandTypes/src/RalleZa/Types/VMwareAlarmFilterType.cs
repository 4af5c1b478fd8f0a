namespace RalleZa.Types
{
    public enum VMwareAlarmFilterType
    {
        All,
        Alarms,
        Warnings
    }
}
