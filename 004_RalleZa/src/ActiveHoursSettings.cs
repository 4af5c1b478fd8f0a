/*
 * Holds a read-only copy of an active-hours configuration: whether active hours are on, the start
 * hour and the length in hours, all copied once in the constructor.
 */
using RalleZa.Types.Addons.OSPatch;

internal sealed class ActiveHoursSettings
{
    private readonly bool _isActive;
    private readonly int _startHrs;
    private readonly int _duration;

    public ActiveHoursSettings(ActiveHoursConfiguration config)
    {
        // A null config leaves every field at its default, so the settings read as disabled with
        // start 0 and duration 0.
        if (config != null)
        {
            _isActive = config.Enable;
            _duration = config.ActiveHoursDuration;
            _startHrs = config.StartActiveHours;
        }
        else
        {
            _isActive = default(bool);
        }
    }

    public bool IsEnabled()
    {
        return _isActive;
    }

    public int GetStartHour()
    {
        return _startHrs;
    }

    public int GetDurationHours()
    {
        return _duration;
    }
}
