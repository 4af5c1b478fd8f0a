/*
 * Decides when to show a reboot prompt after OS patching and tells registered listeners of each
 * visibility change. StartRebootPrompting must run first: it stores the General settings, picks
 * the prompt deadline and start time in a RebootPromptState, subscribes to the addon's patch start
 * and finish events and starts a one-minute timer. Each timer tick compares the current UTC time
 * with that state and shows, keeps or clears the prompt through UpdateRebootPromptVisibility,
 * which calls the listener chain and caches the new visibility. User choices arrive through
 * HandlePromptAction and either request a single restart or record a snooze that moves the next
 * prompt time.
 */
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.RebootPrompt;
using System;
using System.Collections.Generic;
using System.Threading;

internal sealed class RebootPromptController : IDisposable
{
    public delegate void RebootPromptSettingsChangedHandler(RebootPromptSettings newStatus);

    private readonly OSPatchAddon patchHandler;
    private readonly System.Timers.Timer timer;
    /// <summary>
    /// Null until StartRebootPrompting sets it. Every timer tick reads it, and the timer is only
    /// started after it is set.
    /// </summary>
    private General settings;
    private readonly RebootPromptState rebootPromptData;
    /// <summary>
    /// Latch for RequestRestartNow: 0 until the first restart request, then 1. Nothing here resets
    /// it, so later requests on this instance are ignored.
    /// </summary>
    private int onRestartRequestMade;
    /// <summary>
    /// Listener chain, replaced as a whole by the compare-exchange loops below and read through a
    /// local snapshot.
    /// </summary>
    private RebootPromptSettingsChangedHandler onRebootPromptChanged;

    public RebootPromptController(OSPatchAddon handler)
    {
        if (handler == null) throw new ArgumentNullException(nameof(handler), StringResolver.GetString(-3810731));

        this.patchHandler = handler;
        this.rebootPromptData = new RebootPromptState();

        this.timer = new System.Timers.Timer();
        this.timer.Elapsed += this.OnTimerCheck;
        // AutoReset keeps its default, so Elapsed fires every 60000 ms on a thread-pool thread
        // from Start until Stop.
        this.timer.Interval = TimeSpan.FromMinutes(1.0).TotalMilliseconds;
    }

    public List<RebootSnooze> GetSnoozeHistory()
    {
        return rebootPromptData.GetSnoozes();
    }

    public void AddSettingsChangedHandler(RebootPromptSettingsChangedHandler handler)
    {
        // Lock-free add: combining delegates builds a new chain, and CompareExchange installs it
        // only if the field still holds the snapshot. If another thread changed it meanwhile, the
        // loop retries with the value found, so no concurrent add or remove is lost.
        var handlerSnapshot = onRebootPromptChanged;

        RebootPromptSettingsChangedHandler comparand;
        do
        {
            comparand = handlerSnapshot;
            var newValue = comparand + handler;
            handlerSnapshot = Interlocked.CompareExchange(ref onRebootPromptChanged, newValue, comparand);
        } while (handlerSnapshot != comparand);
    }

    public void RemoveSettingsChangedHandler(RebootPromptSettingsChangedHandler handler)
    {
        // Same loop as the add. Subtraction drops the last matching entry, leaves the chain
        // unchanged when the handler isn't in it, and yields null when the last one goes.
        var handlerSnapshot = onRebootPromptChanged;

        RebootPromptSettingsChangedHandler comparand;
        do
        {
            comparand = handlerSnapshot;
            var newValue = comparand - handler;
            handlerSnapshot = Interlocked.CompareExchange(ref onRebootPromptChanged, newValue, comparand);
        } while (handlerSnapshot != comparand);
    }

    public void HandlePromptAction(RebootPromptSelectedAction action)
    {
        // Only the cached visibility is reset, without notifying listeners, so a later timer tick
        // sees the prompt as not Visible and may show it again.
        rebootPromptData.SetPromptVisibility(RebootPromptVisibility.Hidden);

        TraceReportRebootPromptChanged(string.Format("Reboot Prompt selection: {0}", action.Action));
        // Both reboot choices end in the same once-only restart request; any other action just
        // leaves the prompt hidden.
        switch (action.Action)
        {
            case RebootPromptSelectedActionType.Reboot:
            case RebootPromptSelectedActionType.RebootImmediately:
                RequestRestartNow();
                break;
            case RebootPromptSelectedActionType.Snooze:
                RequestRestartSnoozed(action.TimeToSnooze);
                break;
        }
    }

    internal void StartRebootPrompting(General settings)
    {
        // copy the new settings over
        this.settings = settings;

        bool rebootPromptExplicitlyEnabled = false;
        // Only Force and ForceWithUserInput enable prompting. Any other behavior clears the prompt
        // below and returns before the timer is started.
        switch (this.settings.PromptBehavior)
        {
            case General.Types.PromptBehavior.ForceWithUserInput:
            case General.Types.PromptBehavior.Force:
                rebootPromptExplicitlyEnabled = true;
                break;
        }

        // get the current reboot settings
        var originalRebootDateTimeUtc = this.rebootPromptData.GetPromptDeadline();

        // A deadline that already passed while a reboot is still required is kept and made due
        // now. Otherwise the deadline is reloaded from the persisted scheduled reboot time, which
        // may be null.
        if( ShouldRebootImmediately( originalRebootDateTimeUtc ) )
        {
            // A reboot is still pending from a previous patch but we were unable to complete the operation, reboot now
            this.rebootPromptData.SetPromptDeadline(originalRebootDateTimeUtc);
            this.rebootPromptData.SetLastPromptTime(DateTime.UtcNow);
        }
        else
        {
            this.rebootPromptData.SetPromptDeadline(this.patchHandler.GetScheduledRebootTime());
        }

        // Clearing happens only when the prompt isn't already Hidden, which avoids a duplicate
        // notification. On this path the patch handlers aren't attached and the timer isn't
        // started.
        var rebootDateTime = this.rebootPromptData.GetPromptDeadline();
        // if the reboot is not enabled or a reboot isn't needed, clear the prompt and return
        if (rebootDateTime == null || !rebootPromptExplicitlyEnabled)
        {
            if (this.rebootPromptData.GetPromptVisibility() != RebootPromptVisibility.Hidden)
            {
                ClearPrompt();
            }
            return;
        }

        // these settings might have changed, so calculate the start time again
        SetPromptStartTime(originalRebootDateTimeUtc);

        // SetPromptStartTime gets the deadline from before the reload, so an earlier snooze
        // survives only if the deadline did not change. Here rebootDateTime then holds the
        // recomputed prompt start time, and a prompt on screen whose start has moved into the
        // future is cleared.
        if (this.rebootPromptData.GetPromptVisibility() != RebootPromptVisibility.Hidden)
        {
            rebootDateTime = this.rebootPromptData.GetLastPromptTime();
            if (rebootDateTime != null && rebootDateTime > DateTime.UtcNow)
            {
                ClearPrompt();
            }
        }

        // The cached visibility becomes Hidden without notification, so the first tick that finds
        // the prompt due sends Visible to listeners.
        this.rebootPromptData.SetPromptVisibility(RebootPromptVisibility.Hidden);
        // Detaching before attaching keeps repeated StartRebootPrompting calls from subscribing
        // the handlers twice.
        AttachPromptStatusHandler();
        this.timer.Start();
    }

    private bool ShouldRebootImmediately(DateTime? originalRebootTimeUtc)
    {
        // All three conditions must hold; a null deadline fails the comparison as well as
        // HasValue.
        return (this.settings.RebootImmediatelyIfScheduledMissed &&
            originalRebootTimeUtc.HasValue && originalRebootTimeUtc < DateTime.UtcNow &&
            OSPatchAddon.IsRebootRequired());
    }

    internal void FinishRebootPrompting( bool wasPatching )
    {
        // After patching, the dialog goes Invisible with snooze allowed; otherwise it is cleared
        // to Hidden. The timer stops, but the patch event handlers stay attached.
        if( wasPatching )
            this.HideDialog();
        else
            this.ClearPrompt();

        this.timer.Stop();
    }

    internal void SnoozeForFifteenMinutes()
    {
        DateTime now = DateTime.UtcNow;
        // Shows the prompt for a reboot 15 minutes from now, with snooze not allowed. The
        // notification is forced even if the prompt is already Visible.
        this.SetupPrompt( now.AddMinutes( 15 ), now, false, true );
    }

    /// <summary>
    /// Computes when the prompt should next appear. With a deadline of 12:00 and
    /// RebootPromptHoursBeforeReboot of 4, the start is 08:00. If the deadline equals the previous
    /// one and a snooze ends after 08:00, the prompt waits for the snooze: a snooze to 10:00 gives
    /// 10:00, while one to 12:30, past the deadline, gives 11:45. In every other case, including no
    /// snooze, the prompt time is 08:00.
    /// </summary>
    private void SetPromptStartTime(System.DateTime? previousRebootTimeUtc)
    {
        var rebootTimeUtc = rebootPromptData.GetPromptDeadline();
        if (rebootTimeUtc == null)
        {
            this.rebootPromptData.SetLastPromptTime(null);
            TraceReportRebootPromptChanged("SetPromptStartTime - reboot time null - clearing flag");
            return;
        }
        // The start, the deadline minus these hours, is stored through SetLastRebootTime.
        // OnTimerCheck later passes it as the prompt display start.
        int hours = settings.RebootPromptHoursBeforeReboot;

        // record the start time for the prompt
        this.rebootPromptData.SetLastRebootTime(rebootTimeUtc.Value.AddHours(-hours));
        System.DateTime? snoozeUntilUtc = rebootPromptData.GetSnoozeUntil();

        bool rebootTimeEquals = (previousRebootTimeUtc == rebootTimeUtc);
        bool previousStartTimeExists = (snoozeUntilUtc != null);
        bool reenableForDifferentTime = (snoozeUntilUtc > rebootPromptData.GetLastRebootTime());
        // Comparisons with a null snooze time are false, so a missing snooze always takes the else
        // branch.
        bool manualRebootRequested = (snoozeUntilUtc > rebootTimeUtc);

        if (rebootTimeEquals && previousStartTimeExists && reenableForDifferentTime)
        {
            if (manualRebootRequested)
            {
                this.rebootPromptData.SetLastPromptTime(rebootTimeUtc.Value.AddMinutes(-15));
            }
            else
            {
                this.rebootPromptData.SetLastPromptTime(snoozeUntilUtc);
            }
        }
        else
        {
            this.rebootPromptData.SetLastPromptTime(this.rebootPromptData.GetLastRebootTime());
        }

        TraceReportRebootPromptChanged(string.Format(
            "SetPromptStartTime - update= {0}",
            this.rebootPromptData.GetLastPromptTime()?.ToLocalTime()));
    }

    /// <summary>
    /// Runs each minute on a timer thread. If RebootImmediatelyIfScheduledMissed is set and the
    /// deadline is within 15 minutes or past, it shows a no-snooze prompt for a reboot 15 minutes
    /// from now. Otherwise a passed prompt time, or Force mode with no pending reboot and no
    /// snooze, shows a snoozable prompt. When neither holds, a prompt that isn't Hidden is cleared.
    /// </summary>
    private void OnTimerCheck(object sender, System.Timers.ElapsedEventArgs e)
    {
        // ShouldRunPatchingNow returns true when there is no deadline, prompting is deferred by
        // patching, scheduled reboots are off, or no reboot is required; the tick then does
        // nothing.
        if (ShouldRunPatchingNow())
            return;

        bool updateTime = true;
        bool updateReboot = false;
        var lastUpdateTime = rebootPromptData.GetLastRebootTime();
        var rebootTimeUtc = rebootPromptData.GetPromptDeadline();
        var currentTimeUtc = DateTime.UtcNow;
        bool checkMissedSchedule = false;

        if (settings.RebootImmediatelyIfScheduledMissed && rebootTimeUtc < currentTimeUtc.AddMinutes(15))
        {
            TraceReportRebootPromptChanged("Reboot time missed, rebooting immediately");
            updateReboot = true;
            updateTime = false;
            lastUpdateTime = currentTimeUtc; //Across cycles
            rebootTimeUtc = currentTimeUtc.AddMinutes(15); //Within cycle
            // The count climbs on each such tick while the prompt stays Visible, because
            // SetupPrompt, which resets it, is skipped then. Once it passes three, the next prompt
            // is forced.
            rebootPromptData.SetSnoozeCount(rebootPromptData.GetSnoozeCount() + 1);
            if (rebootPromptData.GetSnoozeCount() > 3)
                checkMissedSchedule = true;
        }
        else if (rebootPromptData.GetLastPromptTime() < currentTimeUtc ||
            (settings.PromptBehavior == General.Types.PromptBehavior.Force && !rebootPromptData.IsRebootPending() && rebootPromptData.GetSnoozeUntil() == null))
        {
            updateReboot = true;
            updateTime = true;
            // Under Force, the prompt start shown is now rather than the deadline minus the
            // configured hours.
            if (settings.PromptBehavior == General.Types.PromptBehavior.Force)
                lastUpdateTime = currentTimeUtc;
        }

        // An Invisible or Hidden prompt is shown again, unless a patch window starts or ends
        // within five minutes.
        if (updateReboot && rebootPromptData.GetPromptVisibility() != RebootPromptVisibility.Visible)
        {
            if (IsPatchWindowImminent(currentTimeUtc))
            {
                TraceReportRebootPromptChanged("Prompt Time and GPO Reboot Schedule have been missed multiple times, initiating reboot now");
                return;
            }

            SetupPrompt(rebootTimeUtc.Value, lastUpdateTime.Value, updateTime, checkMissedSchedule);
        }
        else if (!updateReboot && rebootPromptData.GetPromptVisibility() != RebootPromptVisibility.Hidden)
        {
            ClearPrompt();
        }
    }

    private bool ShouldRunPatchingNow()
    {
        bool canRebootOnSchedule = RalleZa.Service.Configuration.RuntimeSettings.PatchingCanRebootOnSchedule;
        if (rebootPromptData.GetPromptDeadline() == null || rebootPromptData.IsDeferred() || !canRebootOnSchedule)
        {
            return true;
        }

        bool havePatchedFromBoot = OSPatchAddon.IsRebootRequired();
        if (!havePatchedFromBoot)
        {
            // With no reboot required, a deadline already passed is replaced by the persisted
            // scheduled reboot time, which may be null or still in the past.
            if (rebootPromptData.GetPromptDeadline() < DateTime.UtcNow)
            {
                rebootPromptData.SetPromptDeadline(this.patchHandler.GetScheduledRebootTime());
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Any time earlier than now plus five minutes counts, so a past time also returns true; for
    /// example, a window that ended three minutes ago gives true.
    /// </summary>
    private bool IsPatchWindowImminent(DateTime currentTimeUtc)
    {
        DateTime? nextPatchWindow = this.patchHandler.GetNextPatchWindow();
        if (nextPatchWindow.HasValue && nextPatchWindow < currentTimeUtc.AddMinutes(5))
            return true;

        DateTime? patchWindowEnd = this.patchHandler.GetPatchWindowEnd();
        if (patchWindowEnd.HasValue && patchWindowEnd < currentTimeUtc.AddMinutes(5))
            return true;

        return false;
    }

    private void UpdateRebootPromptVisibility(RebootPromptSettings rebootPromptStatus, bool forceUpdate = false)
    {
        // An unchanged visibility is not re-sent unless forced.
        if (rebootPromptStatus.Visibility == this.rebootPromptData.GetPromptVisibility() && !forceUpdate)
        {
            TraceReportRebootPromptChanged("UpdateRebootPromptVisibility - the new prompt visibility is the same as the old, not notifying clients");
            return;
        }

        TraceReportRebootPromptChanged( "UpdateRebootPromptVisibility - prompt visible=" + rebootPromptStatus.Visibility.ToString());
        // The local snapshot stops a concurrent remove from nulling the field between the check
        // and the call. Listeners run before the cache is updated, so they see the old cached
        // visibility; if one throws, the cache stays unchanged.
        var handlerSnapshot = this.onRebootPromptChanged;
        handlerSnapshot?.Invoke(rebootPromptStatus);

        //Cache Status
        this.rebootPromptData.SetPromptVisibility(rebootPromptStatus.Visibility);
    }

    private void ClearPrompt()
    {
        UpdateRebootPromptVisibility(new RebootPromptSettings
        {
            Visibility = RebootPromptVisibility.Hidden,
            RebootTime = null,
            SnoozeAllowed = false
        });
    }

    /// <summary>
    /// Used during or after patching: it sends Invisible with snooze allowed, where ClearPrompt
    /// sends Hidden with snooze off.
    /// </summary>
    private void HideDialog()
    {
        UpdateRebootPromptVisibility(new RebootPromptSettings
        {
            Visibility = RebootPromptVisibility.Invisible,
            RebootTime = null,
            SnoozeAllowed = true
        });
    }

    private void SetupPrompt(DateTime timeOfReboot, DateTime timeOfPromptStart, bool snoozeAllowed, bool forceDialog)
    {
        // Showing a prompt restarts the missed-schedule count kept by OnTimerCheck.
        this.rebootPromptData.SetSnoozeCount(0); //Reset Snooze Count
        UpdateRebootPromptVisibility(new RebootPromptSettings
        {
            Visibility = RebootPromptVisibility.Visible,
            RebootTime = timeOfReboot,
            SnoozeAllowed = snoozeAllowed,
            PromptDisplayStartTime = timeOfPromptStart
        }, forceDialog);
    }

    private void RequestRestartNow()
    {
        // Only the first caller swaps 0 for 1 and goes on. Marking the reboot pending keeps Force
        // mode in OnTimerCheck from reopening the prompt.
        if (Interlocked.CompareExchange(ref this.onRestartRequestMade, 1, 0) == 0)
        {
            this.rebootPromptData.SetRebootPending(true);
            this.patchHandler.AddStatusEvent(OSPatchEvents.Types.PatchStartType.Reboot, EventStatus.Success);
            this.patchHandler.RequestReboot(RestartState.RebootNow, true);
        }
    }

    /// <summary>
    /// A null duration counts as zero, so the prompt is due right away. The snooze is logged in
    /// minutes, rounded by Convert.ToInt64; 2 hours is logged as 120. The next prompt time is the
    /// snooze end, capped at 15 minutes before the persisted reboot time: snoozing at 11:00 for 2
    /// hours with a 12:00 reboot sets 11:45.
    /// </summary>
    private void RequestRestartSnoozed(TimeSpan? duration)
    {
        var now = DateTime.UtcNow;

        this.rebootPromptData.GetSnoozes().Add(new RebootSnooze
        {
            EventTime = now.Ticks,
            SnoozeDuration = Convert.ToInt64((duration != null ? duration.Value.TotalMinutes : 0))
        });

        this.rebootPromptData.SetSnoozeUntil(now.Add(duration.GetValueOrDefault())); //Sets the fallback duration, so we don't show the reboot dialog again until the snooze is up
        this.rebootPromptData.SetLastPromptTime(rebootPromptData.GetSnoozeUntil()); //Sets the update time based on the snooze now

        var rebootTimeUtc = this.patchHandler.GetScheduledRebootTime();
        if(rebootTimeUtc != null)
        {
            var updateTimeUtc = rebootPromptData.GetLastPromptTime();
            if (updateTimeUtc > rebootTimeUtc)
            {
                this.rebootPromptData.SetLastPromptTime(rebootTimeUtc.Value.AddMinutes(-15));
            }
        }
    }

    private void AttachPromptStatusHandler()
    {
        DetachPromptStatusHandler();
        this.patchHandler.patchStarting += this.OnPatchStartingHandler;
        this.patchHandler.patchFinished += this.OnPatchFinishedHandler;
    }

    private void DetachPromptStatusHandler()
    {
        this.patchHandler.patchStarting -= this.OnPatchStartingHandler;
        this.patchHandler.patchFinished -= this.OnPatchFinishedHandler;
    }

    private void OnPatchStartingHandler()
    {
        // While deferred, ShouldRunPatchingNow makes every timer tick return early, and a visible
        // prompt is set Invisible.
        this.rebootPromptData.SetDeferred(true);

        if (this.rebootPromptData.GetPromptVisibility() == RebootPromptVisibility.Visible)
        {
            HideDialog();
        }
    }

    private void OnPatchFinishedHandler()
    {
        this.rebootPromptData.SetDeferred(false);
    }

    public void ResetPromptVisibility()
    {
        // Changes the cache only. Listeners are not told, and the next visibility update compares
        // against Hidden.
        rebootPromptData.SetPromptVisibility(RebootPromptVisibility.Hidden); //Clear cached visibility state
    }

    public void Dispose()
    {
        // Runs first so listeners still get the Hidden notification before the chain is dropped.
        this.FinishRebootPrompting(false);
        this.DetachPromptStatusHandler();
        this.onRebootPromptChanged = null;
        this.timer.Dispose();
    }

    private static void TraceReportRebootPromptChanged(string message)
    {
        // Null or empty messages are dropped.
        if (!string.IsNullOrEmpty(message))
        {
            TraceLog.Trace(StringResolver.GetString(-3821850), message, false);
        }
    }
}
