using RalleZa.Types;

/// <summary>
/// Holds an alarm filter and its name together; neither is checked.
/// </summary>
internal sealed class VMwareAlarmFilterHolder
{
    private VMwareAlarmFilterType alarmFilter;
    private string filterName;

    public VMwareAlarmFilterType GetAlarmFilter()
    {
        return alarmFilter;
    }

    public void SetAlarmFilter(VMwareAlarmFilterType value)
    {
        alarmFilter = value;
    }

    public string GetFilterName()
    {
        return filterName;
    }

    public void SetFilterName(string value)
    {
        filterName = value;
    }
}
