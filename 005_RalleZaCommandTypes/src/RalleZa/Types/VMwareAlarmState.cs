namespace RalleZa.Types
{
    public enum VMwareAlarmState
    {
        Gray,
        Green,
        Yellow,
        Red
    }
}
