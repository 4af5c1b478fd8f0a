/*
 * Keeps a one-minute timer armed for the earliest of three schedules (general patching,
 * third-party patching and OS reboot) and notifies registered handlers when that time arrives.
 * Configure builds a schedule object for each kind from the policy. IsNextPatchingScheduleApplied
 * then reuses a persisted future time or computes the next occurrence, persists it through the
 * addon settings, and records the earliest as the reach step and time. The timer handler notifies
 * once and disables itself, so Configure must run again to arm the next target. Stop and Dispose
 * clear the pending target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using RalleZa.Common.Scheduling;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using static RalleZa.Types.Addons.OSPatch.OSPatchEvents.Types;

/// <summary>
/// Holdes information regardring the patching schedule.
/// </summary>
internal sealed class UpdateScheduler : IDisposable
{
    #region Data

    /// <summary>
    /// Each kind has its own persisted time in the addon settings, chosen by
    /// SaveNextPatchingSchedule and GetNextPatchingSchedule.
    /// </summary>
    private enum ScheduleKind
    {
        PatchingGeneral,
        Patching3PP,
        RebootOS
    }

    private readonly OSPatchAddon _addon;
    public delegate void PatchStartedHandler(bool isPatching3PP, PatchStartType patchingStartType);
    /// <summary>
    /// The invocation list is changed only through the compare-and-swap loops below; Dispose sets
    /// it to null.
    /// </summary>
    private PatchStartedHandler patchingScheduleReached;

    private readonly Timer _timer;
    /// <summary>
    /// Holds an entry for every kind at all times; a null value means the policy defines no
    /// schedule for that kind. Configure replaces values, never keys.
    /// </summary>
    private readonly Dictionary<ScheduleKind, ScheduleObject> _scheduleObjects
        = new Dictionary<ScheduleKind, ScheduleObject>
        {
            {ScheduleKind.PatchingGeneral, null},
            {ScheduleKind.Patching3PP, null},
            {ScheduleKind.RebootOS, null}
        };

    /// <summary>
    /// The last policy applied by Configure; an equal policy skips the reset, so the persisted
    /// times survive.
    /// </summary>
    private General _general = null;
    /// <summary>
    /// Target time in UTC and the kind it belongs to; while both are null the timer handler returns
    /// at once.
    /// </summary>
    private DateTime? _reachTime = null;
    private ScheduleKind? _reachStep = null;

    private static readonly TimeSpan MIN_RANDOM_WAIT_INTERVAL;

    #endregion

    #region Public members

    static UpdateScheduler()
    {
        Random random = new Random();
        // Drawn once per process in the static constructor, 0 to 29 minutes, so every instance
        // adds the same offset to randomized patch times.
        MIN_RANDOM_WAIT_INTERVAL = TimeSpan.FromMinutes(random.Next(30));
    }

    public UpdateScheduler(OSPatchAddon addon)
    {
        if (addon == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3822338), StringResolver.GetString(-3810731));
        }
        _addon = addon;
        _timer = new Timer();
        _timer.Elapsed += (object sender, ElapsedEventArgs e) =>
        {
            if (!_reachTime.HasValue)
            {
                return;
            }
            // Check the time first.
            var diff = _reachTime.Value - DateTime.UtcNow;
            if (diff.TotalSeconds > 0)
            {
                return;
            }
            // Skip a schedule if the current time is out of range to the reach time (> 5 mins)
            // We dont need exact schedule reach.
            if (diff.TotalMinutes < -5)
            {
                // More than five minutes late: for example, a target of 10:00 and a tick at 10:07
                // give a diff of −7 minutes. Without the missed-start option, Configure recomputes
                // from now instead of starting.
                if (!_general.StartPatchingIfScheduledMissed)
                {
                    Configure(_general);
                    return;
                }
            }

            // Disable the patching schedule timer.
            if (!_timer.Enabled)
            {
                // A tick raised after the timer was disabled stops here, so one target is not
                // reported twice.
                return;
            }
            // Disabled before notifying; nothing re-enables it until Configure runs again, and
            // _reachTime stays set meanwhile.
            _timer.Enabled = false;
            if (patchingScheduleReached == null)
            {
                return;
            }
            if (_reachStep == ScheduleKind.RebootOS)
            {
                // Reboot targets always report false for the third-party flag.
                patchingScheduleReached(false, PatchStartType.OsRebootScheduleStarted);
            }
            else
            {
                // The same five-minute threshold decides whether the start is reported as missed;
                // getting here that late means the missed-start option is enabled.
                patchingScheduleReached(_reachStep == ScheduleKind.Patching3PP,
                    diff.TotalMinutes < -5 ? PatchStartType.OsMissedPatchingScheduleStarted : PatchStartType.OsPatchingScheduleStarted);
            }
        };
        // Setting the interval does not start the timer; Configure enables it.
        _timer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
    }

    /// <summary>
    /// Register the given handler to get notified when the patching schedule reached.
    /// </summary>
    public void AddPatchStartedHandler(PatchStartedHandler handler)
    {
        // Lock-free add: combine with a snapshot, then retry while another thread has replaced the
        // field since the snapshot was taken.
        PatchStartedHandler current = patchingScheduleReached;
        PatchStartedHandler previous;
        do
        {
            previous = current;
            PatchStartedHandler newHandler = (PatchStartedHandler)Delegate.Combine(previous, handler);
            current =
                System.Threading.Interlocked.CompareExchange(ref patchingScheduleReached, newHandler, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes the given handler from those handlers being notified when the patching schedule is reached.
    /// </summary>
    public void RemovePatchStartedHandler(PatchStartedHandler handler)
    {
        // Same retry loop as the add, using Delegate.Remove instead.
        PatchStartedHandler current = patchingScheduleReached;
        PatchStartedHandler previous;
        do
        {
            previous = current;
            PatchStartedHandler newHandler = (PatchStartedHandler) Delegate.Remove(previous, handler);
            current =
                System.Threading.Interlocked.CompareExchange(ref patchingScheduleReached, newHandler, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Applies the given patching policy checking the next patch.
    /// </summary>
    public void Configure(General general)
    {
        if (general == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3822357), StringResolver.GetString(-3822368));
        }
        // Reset the next patching schedule if any.
        if (!general.Equals(_general))
        {
            // The first call always lands here, since _general starts null and a non-null policy
            // does not equal null.
            _general = general;
            _scheduleObjects[ScheduleKind.PatchingGeneral] = GetPatchScheduleForConfig(_general.Schedule);
            _scheduleObjects[ScheduleKind.Patching3PP] = GetPatchScheduleForConfig(_general.SoftwareSchedule);
            _scheduleObjects[ScheduleKind.RebootOS] = GetPatchScheduleForConfig(_general.RebootSchedule);
            _timer.Enabled = false;
            // Clearing every persisted time makes IsNextPatchingScheduleApplied compute fresh
            // times from the new policy instead of reusing old ones.
            foreach (var step in _scheduleObjects.Keys)
            {
                // Ensure to disable the current next missing flag.
                SaveNextPatchingSchedule(step, null);
            }
        }
        // This should be checked first to stop the current trigger first if randomization is disabled.
        if (!IsNextPatchingScheduleApplied(general.RandomizeUpdateInterval))
        {
            // No kind has an upcoming time, so the timer stays off while the reach time is null.
            _timer.Enabled = false;
            return;
        }
        _timer.Enabled = true;
    }

    /// <summary>
    /// Should be called to stop the trigger timer.
    /// </summary>
    public void Stop()
    {
        // With the target cleared, any tick still raised returns immediately.
        _timer.Stop();
        _reachStep = null;
        _reachTime = null;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Handlers are dropped first, so a tick raised during disposal finds no one to notify.
        patchingScheduleReached = null;
        Stop();
        _timer.Dispose();
    }

    #endregion

    #region Private members
    /// <summary>
    /// Returns true after setting the reach step and time to the earliest upcoming kind; returns
    /// false after clearing both.
    /// </summary>
    private bool IsNextPatchingScheduleApplied(bool randomizeInterval)
    {
        var now = DateTime.UtcNow;

        // Evaluate the next patching schedule for missed or un-executed schedules.
        var allSchedules = new Dictionary<ScheduleKind, DateTime?>();
        foreach (var step in _scheduleObjects.Keys)
        {
            var lastSchedule = GetNextPatchingSchedule(step);
            // A persisted future time is kept as is, with any offset already added. A null saved
            // value compares false and falls through.
            if (lastSchedule > now)
            {
                allSchedules[step] = lastSchedule;
                continue;
            }

            var scheduleObject = _scheduleObjects[step];
            if (scheduleObject == null)
            {
                // For a kind without a schedule, a saved past time is cleared by the save below;
                // when nothing is saved, the write is skipped.
                allSchedules[step] = null;
                // Nothing saved, so nothing to reset.
                if (!lastSchedule.HasValue)
                {
                    continue;
                }
            }
            else
            {
                // calculate the next schedule.
                allSchedules[step] = GetNextPatchingScheduleTime(scheduleObject, now);
            }

            // Randomize the schedule if requested. Only for regular patching(3PP and original).
            if (step != ScheduleKind.RebootOS && allSchedules[step].HasValue && randomizeInterval)
            {
                // For example, an occurrence at 02:00 UTC with a 17-minute offset is saved and
                // targeted as 02:17. Reboot times are never shifted.
                allSchedules[step] = allSchedules[step] + MIN_RANDOM_WAIT_INTERVAL;
            }
            // Persisting the result lets a later call reuse it while it is still in the future.
            SaveNextPatchingSchedule(step, allSchedules[step]);
        }

        var nextSchedule = allSchedules.Where(e=> e.Value.HasValue)
            .OrderBy(e => e.Value)
            .FirstOrDefault();
        // When no kind has a value, FirstOrDefault yields a default pair whose Value is null,
        // which lands in this branch.
        if (!nextSchedule.Value.HasValue)
        {
            // The was no result found. Reset everything
            _reachTime = null;
            _reachStep = null;
            return false;
        }
        _reachStep = nextSchedule.Key;
        _reachTime = nextSchedule.Value.Value;
        Trace(String.Format(StringResolver.GetString(-3821763),
            (randomizeInterval ? StringResolver.GetString(-3821818) : StringResolver.GetString(-3821815)),
            _reachStep,
            _reachTime.Value.ToLocalTime()));
        return true;
    }

    private static DateTime? GetNextPatchingScheduleTime(ScheduleObject so, DateTime now)
    {
        var nextOccurence = SchedulingUtil.ComputeNextExecution(so, now);
        // An occurrence computed earlier than now gives this kind no target.
        if (nextOccurence < now)
        {
            return null;
        }
        return nextOccurence;
    }

    private static ScheduleObject GetPatchScheduleForConfig(Schedule scheduleConfig)
    {
        // A missing policy schedule leaves this kind without a schedule object, so it is never
        // targeted.
        if (scheduleConfig == null)
        {
            return null;
        }
        // The start date comes from epoch seconds, and the schedule is evaluated in the system
        // time zone.
        return new ScheduleObject
        {
            Frequency = scheduleConfig.Frequency,
            FrequencyInterval = scheduleConfig.FrequencyInterval.Id,
            FrequencySubinterval = (int) scheduleConfig.FrequencySubinterval,
            StartDate = GetDateTimeFromEpochTime(scheduleConfig.StartDate),
            Timezone = TimeZoneHelper.GetSystemTimeZoneId()
        };
    }

    private void SaveNextPatchingSchedule(ScheduleKind step, DateTime? time)
    {
        // Maps each kind to its settings slot. GetNextPatchingSchedule uses the same mapping, so a
        // saved time is read back for the same kind.
        switch (step)
        {
            case ScheduleKind.Patching3PP:
                OSPatchSettingsExtensions.SetPatchWindowEnd(_addon, time);
                break;
            case ScheduleKind.RebootOS:
                OSPatchSettingsExtensions.SetScheduledRebootTime(_addon, time);
                break;
            default:
                OSPatchSettingsExtensions.SetNextPatchWindow(_addon, time);
                break;
        }
        Trace(String.Format(StringResolver.GetString(-3821720), step, time?.ToLocalTime()));
    }

    private DateTime? GetNextPatchingSchedule(ScheduleKind step)
    {
        switch (step)
        {
            case ScheduleKind.Patching3PP:
                return OSPatchSettingsExtensions.GetPatchWindowEnd(_addon);
            case ScheduleKind.RebootOS:
                return OSPatchSettingsExtensions.GetScheduledRebootTime(_addon);
            default:
                return OSPatchSettingsExtensions.GetNextPatchWindow(_addon);
        }
    }

    private static DateTime GetDateTimeFromEpochTime(long epochTime)
    {
        // Counts the epoch seconds from midnight 1 January 1970 taken as local time, then converts
        // the sum to UTC.
        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
        dt = dt.AddSeconds(epochTime).ToUniversalTime();
        return dt;
    }

    private static void Trace(string message)
    {
        if (message != null)
        {
            TraceLog.Trace(StringResolver.GetString(-3821636), message, false);
        }
    }

    #endregion
}
