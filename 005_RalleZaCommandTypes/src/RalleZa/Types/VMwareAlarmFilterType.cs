namespace RalleZa.Types
{
    public enum VMwareAlarmFilterType
    {
    }
}
