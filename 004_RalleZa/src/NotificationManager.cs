using System.Collections.Concurrent;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Timers;
using ELLEDEX.Framework.Common;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;

/// <summary>
/// Defines the <see cref="NotificationManager" />.
/// Encapsulates functionality which forwards notifications to registered consumers.
/// </summary>
public sealed class NotificationManager : RalleZa.Service.Configuration.Communication.INotificationManager, IDisposable
{
    /// <summary>
    /// The identifier of a port alert: its type, the port's key and the priority.
    /// </summary>
    internal const string PortNotAccessibleAlertDescription = "{0}|{1}|{2}";

    /// <summary>
    /// Defines the NotifyConsumersAction.
    /// </summary>
    private readonly Func<bool> NotifyConsumersAction;

    /// <summary>
    /// Defines the LogDebugAction.
    /// </summary>
    private readonly Action<string, string> LogDebugAction;

    /// <summary>
    /// Defines the LogErrorAction.
    /// </summary>
    private readonly Func<ErrorCode, Exception, bool> LogErrorAction;

    /// <summary>
    /// Defines the Consumers.
    /// </summary>
    private readonly ICollection<INotificationChannel> Consumers;

    /// <summary>
    /// Defines the ConsumerWhoRepeatsNotifications.
    /// </summary>
    private readonly Lazy<ConcurrentDictionary<string, bool>> ConsumerWhoRepeatsNotifications = new Lazy<ConcurrentDictionary<string, bool>>();

    /// <summary>
    /// Defines the LastNotifications.
    /// </summary>
    private readonly Lazy<ConcurrentDictionary<string, DateTimeWrapper>> LastNotifications = new Lazy<ConcurrentDictionary<string, DateTimeWrapper>>();

    /// <summary>
    /// Defines the NotificationCleanupTimer.
    /// </summary>
    private readonly Timer NotificationCleanupTimer;

    /// <summary>
    /// Defines the disposedValue.
    /// </summary>
    private bool disposedValue;

    /// <summary>
    /// Defines the BlockNotificationsUntilTime.
    /// </summary>
    private bool BlockNotificationsUntilTime;

    /// <summary>
    /// Defines the BlockNotificationsUntilMilliseconds.
    /// </summary>
    private DateTime? BlockNotificationsUntilMilliseconds;

    /// <summary>
    /// Defines the EventLog.
    /// </summary>
    private readonly IEventLogWriter EventLog;

    /// <summary>
    /// This is only stored and returned through the two methods below; nothing else in this class
    /// reads it.
    /// </summary>
    private INotificationContext NotificationSink;

    public INotificationContext GetNotificationSink()
    {
        return NotificationSink;
    }

    public void SetNotificationSink(INotificationContext notificationSink)
    {
        NotificationSink = notificationSink;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotificationManager"/> class.
    /// ctor.
    /// </summary>
    /// <param name="NotificationsAreSupressedDelegate">The function which determines whether notifications should be forwarded to consumer.</param>
    /// <param name="ElogManager">The EventLog Interface</param>
    /// <param name="LogDebugAction">The action which logs debug messages. <example>(Function, Message) => { ... }</example></param>
    /// <param name="LogErrorAction">The action which logs exceptions messages. <example>(Function, Message) => { ... }</example></param>
    /// <param name="Consumers">All consumers.</param>
    /// <param name="StartCleanupTimer">set to true to enable timer that clears notifcations.</param>
    public NotificationManager(Func<bool> NotificationsAreSupressedDelegate, IEventLogWriter ElogManager, Action<string, string> LogDebugAction, Func<ErrorCode, Exception, bool> LogErrorAction, ICollection<INotificationChannel> Consumers, bool StartCleanupTimer = true)
    {
        if (NotificationsAreSupressedDelegate == null)
        {
            throw new ArgumentNullException(nameof(NotificationsAreSupressedDelegate));
        }

        if (LogDebugAction == null)
        {
            throw new ArgumentNullException(nameof(LogDebugAction));
        }

        if (LogErrorAction == null)
        {
            throw new ArgumentNullException(nameof(LogErrorAction));
        }

        if (Consumers == null)
        {
            throw new ArgumentNullException(nameof(Consumers));
        }

        // The suppression delegate is stored here. CanNotifcationsBeForwarded returns its result,
        // and true there means notifications are suppressed.
        this.NotifyConsumersAction = NotificationsAreSupressedDelegate;
        this.EventLog = ElogManager ?? throw new ArgumentNullException(nameof(ElogManager));
        this.LogDebugAction = LogDebugAction;
        this.LogErrorAction = LogErrorAction;
        this.Consumers = Consumers;

        if (StartCleanupTimer)
        {
            // 300000 ms is five minutes, and each tick prunes duplicate timestamps older than five
            // seconds. Without StartCleanupTimer the table shrinks only through
            // CleanupLastNotifications.
            this.NotificationCleanupTimer = new Timer(300000);
            this.NotificationCleanupTimer.Elapsed += this.RemoveNotificationsNotUsedRecently;
            this.NotificationCleanupTimer.Start();
        }
    }

    /// <summary>
    /// The BlockNotifications.
    /// </summary>
    /// <param name="blockUntil">The blockUntil<see cref="DateTime"/>.</param>
    public void BlockNotifications(DateTime blockUntil)
    {
        // blockUntil is compared with DateTime.Now, and DateTime subtraction ignores Kind, so pass
        // local time. A UTC value shifts the end by the local offset.
        this.BlockNotificationsUntilTime = true;
        this.BlockNotificationsUntilMilliseconds = blockUntil;
    }

    /// <summary>
    /// The AllowNotifications.
    /// </summary>
    public void AllowNotifications()
    {
        this.BlockNotificationsUntilTime = false;
        this.BlockNotificationsUntilMilliseconds = null;
    }

    /// <summary>
    /// <see langword="Property"/> The NotificationsAreBlocked.
    /// </summary>
    public bool NotificationsAreBlocked
    {
        get
        {
            // Reading this property has a side effect: once the end time has passed, it calls
            // AllowNotifications and clears the block. A set flag with no stored end time blocks
            // until AllowNotifications is called.
            if (this.BlockNotificationsUntilTime)
            {
                if (!this.BlockNotificationsUntilMilliseconds.HasValue)
                {
                    return true;
                }

                TimeSpan TimeSpan = this.BlockNotificationsUntilMilliseconds.Value - DateTime.Now;
                if (TimeSpan.TotalMilliseconds < 0)
                {
                    this.AllowNotifications();
                    return false;
                }

                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Dispose our timer.
    /// </summary>
    public void Dispose()
    {
        this.ReleaseResources(true);
    }

    /// <summary>
    /// The ReleaseResources.
    /// </summary>
    /// <param name="disposing">The disposing<see cref="bool"/>.</param>
    protected void ReleaseResources(bool disposing)
    {
        // Repeat calls do nothing. Every consumer handed to the constructor is disposed below, so
        // consumers must not be used after this.
        if (this.disposedValue)
        {
            return;
        }

        // The timer is stopped, not disposed. A tick that finishes after disposedValue is set does
        // not restart it.
        if (disposing)
        {
            this.LogMessage(Resources.NOTIR_CLS_SRV);

            // Stop Timer.
            this.NotificationCleanupTimer?.Stop();

            // Dispose all of our Consumers.
            this.Consumers?.ToList()
                .ForEach(Consumer =>
                {
                    Consumer.Dispose();
                });
        }

        this.disposedValue = true;
    }

    /// <summary>
    /// Adds a notification to be sent to our consumers.
    /// Discards/ignores different notifications when <see cref="NotificationsAreBlocked"/> is true or one of the consumers returns false after execution.
    /// </summary>
    /// <param name="Notification">The notification to be forwared to consumers.</param>
    /// <param name="bypassCurrent">Ignore current Block status and process this Notification anyway.</param>
    /// <returns>Whether the notification was successfully forwarded to consumers.</returns>
    public bool AddNotification(Notification Notification, bool bypassCurrent = false)
    {
        try
        {
            if (Notification == null)
            {
                this.LogMessage(Resources.NOTIR_NULL_NTFCT);
                return false;
            }

            // Order matters: the block and suppression checks run before the duplicate checks, so
            // a rejected notification never touches the repeat tables.
            if (!this.CheckNotificationCanSend(Notification.Identifier, bypassCurrent))
            {
                return false;
            }

            // The hash drives the five-second duplicate window, while the Identifier drives the
            // non-repeating block.
            string NotificationHash = Notification.GetHash();
            if (!this.CheckNotificationShouldRepeat(Notification.Identifier, NotificationHash, Notification.Type.AllowRepeating))
            {
                return false;
            }

            // The timestamp is recorded before consumers run and even when there are none. An
            // identical notification within five seconds is therefore dropped whatever this call
            // returns.
            this.UpdateLastKnownNotificationTimestamp(NotificationHash);
            bool Result = true;

            if (this.Consumers.Count == 0)
            {
                this.LogMessage(Resources.NOTIR_NTFC_ADD_NO_CNSM);
                return false;
            }

            // Every consumer runs even after another one fails or throws. Only consumers whose
            // IsAvailable returns true can turn Result false. A throwing consumer is logged
            // and leaves Result unchanged.
            foreach (INotificationChannel Consumer in this.Consumers)
            {
                try
                {
                    bool Current = Consumer.Send(Notification);
                    if (Consumer.IsAvailable())
                    {
                        Result &= Current;
                    }
                }
                catch (Exception ExceptionCaught)
                {
                    this.LogException(ExceptionCaught);
                }
            }

            // This is written to the event log as Information whether or not the consumers
            // succeeded. An exception while building the message lands in the outer catch after
            // consumers ran, so the call returns false and the identifier is not blocked.
            this.LogMessage(Resources.NOTIR_NTFC_PASSED + (Result ? string.Empty : Resources.NOTIR_NTFC_FAILED) + Resources.NOTIR_FOR + this.GetNotificationMessage(Notification), EventLogEntryType.Information);

            // Only Block non-repeating notifications.
            if (Result && !Notification.Type.AllowRepeating)
            {
                // Blocking only after success lets a failed non-repeating notification be tried
                // again.
                this.BlockRepeatingNotification(Notification.Identifier);
            }

            return Result;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            this.LogError(ErrorCode.NotificationManager, Exception);
            return false;
        }
    }

    /// <summary>
    /// Supress any notifications with the provided <see cref="Identifier"/> from being sent to our consumers.
    /// </summary>
    /// <param name="Identifier">The notifications with with this idnetifier will be blocked.</param>
    public void BlockRepeatingNotification(string Identifier)
    {
        // The stored false marks the identifier as blocked with its repeat not yet logged.
        // Blocking again resets an existing entry to false, so the next repeat is logged once
        // more.
        try
        {
            if (string.IsNullOrWhiteSpace(Identifier))
            {
                this.LogMessage(Resources.NOTIR_NULL_IDT);
                return;
            }

            // Update it's value if it's found, add it otherwise.
            this.ConsumerWhoRepeatsNotifications.Value[Identifier] = false;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }
    }

    /// <summary>
    /// Unblocks any notifications with the provided <see cref="Identifier"/> from being sent to our consumers.
    /// </summary>
    /// <param name="Identifier">The notifications with with this idnetifier will be blocked.</param>
    public void UnblockNonRepeatingNotification(string Identifier)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(Identifier))
            {
                this.LogMessage(Resources.NOTIR_ULK_NTFC_NO_IDT);
                return;
            }

            if (this.IsConsumerWhoRepeatsNotifications(Identifier))
            {
                this.ConsumerWhoRepeatsNotifications.Value.TryRemove(Identifier, out bool CurrentValue);
            }
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }
    }

    /// <summary>
    /// Unblocks any all <see cref="Notification"/> from being sent to our consumers.
    /// </summary>
    public void UnblockAllNonRepeatingNotification()
    {
        try
        {
            // Only the non-repeating blocks are cleared; the five-second timestamps and any time
            // block stay in place.
            this.ConsumerWhoRepeatsNotifications.Value.Clear();
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }
    }

    /// <summary>
    /// Whether this notification is blocked from being with the provided <see cref="Identifier"/> from being sent to our consumers.
    /// </summary>
    /// <param name="Identifier">The notifications with with this idnetifier will be blocked.</param>
    /// <returns>Whether this notification is blocked.</returns>
    public bool IsNotificationBlocked(string Identifier)
    {
        try
        {
            // Any one reason is enough: a time block, the suppression delegate returning true, a
            // non-repeating block on the identifier, or a recent timestamp stored under the
            // identifier. An error counts as not blocked.
            return this.NotificationsAreBlocked
                || this.CanNotifcationsBeForwarded()
                || this.IsConsumerWhoRepeatsNotifications(Identifier)
                || this.WasNotificationForworededRecently(Identifier);
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// The GetNotificationMessage.
    /// </summary>
    /// <param name="Notification">The Notification<see cref="Notification"/>.</param>
    /// <returns>The <see cref="string"/>.</returns>
    private string GetNotificationMessage(Notification Notification)
    {
        CultureInfo Culture = new CultureInfo(Resources3.SYSM_PRP_DS_LGNGL);
        string Title = RalleZa.Localization.Notification.NotificationService.GetNotificationTitle(Notification, Culture, designTime: false);
        string Body = RalleZa.Localization.Notification.NotificationService.GetNotificationMessage(Notification, Culture, designTime: false);

        // Build Notification string
        StringBuilder StringBuilder = new StringBuilder()
            .AppendLine(Resources3.NOTIR_MSG_FM + Notification.Identifier)
            .AppendLine()
            .AppendLine(Resources3.NOTIR_MSG_TIL + Title)
            .AppendLine()
            .AppendLine(Resources3.NOTIR_MSG_BDY + Body)
            .AppendLine()
            .AppendLine(Resources3.NOTIR_MSG_SMRY);

        // Each message becomes one line, with its parameters joined by the resource separator.
        foreach (NotificationMessage Message in Notification.NotificationMessages)
        {
            StringBuilder.AppendLine(string.Join(Resources3.NOTIR_MSG_PMTR, Message.Parameters));
        }

        return StringBuilder.ToString();
    }

    /// <summary>
    /// The CheckNotificationCanSend.
    /// </summary>
    /// <param name="Identifier">The Identifier<see cref="string"/>.</param>
    /// <param name="bypassCurrent">The Identifier<see cref="bool"/>.</param>
    /// <returns>The <see cref="bool"/>.</returns>
    private bool CheckNotificationCanSend(string Identifier, bool bypassCurrent)
    {
        try
        {
            // The time block is checked before bypassCurrent, so bypassCurrent cannot override
            // BlockNotifications. It skips only the disposed and suppression checks.
            if (this.NotificationsAreBlocked)
            {
                this.LogMessage(Resources.NOTIR_NTFC_IGNR + Identifier + Resources.NOTIR_BLK_NTFC_SKP);
                return false;
            }

            if (bypassCurrent)
            {
                return true;
            }

            if (this.disposedValue)
            {
                this.LogMessage(Resources.NOTIR_NTFC_IGNR + Identifier + Resources.NTFC_CLNG_DW_SKP);
                return false;
            }

            if (this.CanNotifcationsBeForwarded())
            {
                this.LogMessage(Resources.NOTIR_NTFC_IGNR + Identifier + Resources.NTFC_VITS_JRN_MTR_SKP);
                return false;
            }

            return true;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// The CheckNotificationShouldRepeat.
    /// </summary>
    /// <param name="Identifier">The Identifier<see cref="string"/>.</param>
    /// <param name="Hash">The Hash<see cref="string"/>.</param>
    /// <param name="AllowRepeating">The AllowRepeating<see cref="bool"/>.</param>
    /// <returns>The <see cref="bool"/>.</returns>
    private bool CheckNotificationShouldRepeat(string Identifier, string Hash, bool AllowRepeating)
    {
        try
        {
            // Repeating notifications skip the identifier block and face only the five-second
            // duplicate check.
            if (!AllowRepeating)
            {
                // A blocked identifier is always rejected. Its flag starts false; the first repeat
                // logs and flips the flag to true, so later repeats are dropped silently. If the
                // read throws, the flag stays false here and nothing is logged.
                bool IsFirstTimeReceived = false;
                if (this.IsConsumerWhoRepeatsNotifications(Identifier))
                {
                    try
                    {
                        IsFirstTimeReceived = !this.ConsumerWhoRepeatsNotifications.Value[Identifier];
                    }
                    catch
                    {
                        // This can happen in a multi-threaded environment when a non-repeating notification is simultaneous received multiple times after reseting the server.
                    }

                    if (IsFirstTimeReceived)
                    {
                        this.LogMessage(Resources.NOTIR_NTFC_REPEAT + Identifier + Resources.NOTIR_SCND_IGNR);
                        this.ConsumerWhoRepeatsNotifications.Value[Identifier] = true;
                    }

                    return false;
                }
            }

            // Example: a hash recorded at t drops an identical notification at t+5.0 s (<= 5) and
            // lets one through at t+5.1 s.
            if (this.WasNotificationForworededRecently(Hash))
            {
                this.LogMessage(Resources.NOTIR_NTFC_REPEAT + Identifier + Resources.NOTIR_SCND_IGNR);
                return false;
            }

            return true;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// Determines whether [was notification forworeded recently] [the specified hash].
    /// </summary>
    /// <param name="Hash">The hash.</param>
    /// <returns><c>true</c> if [was notification forworeded recently] [the specified hash]; otherwise, <c>false</c>.</returns>
    private bool WasNotificationForworededRecently(string Hash)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(Hash))
            {
                this.LogMessage(Resources.NOTIR_WS_NTFC_FRWRD_RCNLY_NO_HSH);
                return false;
            }

            if (!this.LastNotifications.Value.ContainsKey(Hash))
            {
                return false;
            }

            // An entry with no time counts as recent, so it keeps blocking until cleanup removes
            // it.
            DateTime? LastNotification = this.LastNotifications.Value[Hash]?.Value;
            if (!LastNotification.HasValue)
            {
                return true;
            }

            return (DateTime.Now - LastNotification.Value).TotalSeconds <= 5;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// The UpdateLastNotification.
    /// </summary>
    /// <param name="Hash">The Hash<see cref="string"/>.</param>
    private void UpdateLastKnownNotificationTimestamp(string Hash)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(Hash))
            {
                this.LogMessage(Resources.NOTIR_WS_NTFC_FRWRD_RCNLY_NO_HSH);
                return;
            }

            // This overwrites the entry, so each forwarded copy restarts the five-second window.
            this.LastNotifications.Value[Hash] = DateTimeWrapper.Now;
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }
    }

    /// <summary>
    /// Determines whether [is consumer who repeats notifications] [the specified identifier].
    /// </summary>
    /// <param name="Identifier">The identifier.</param>
    /// <returns><c>true</c> if [is consumer who repeats notifications] [the specified identifier]; otherwise, <c>false</c>.</returns>
    private bool IsConsumerWhoRepeatsNotifications(string Identifier)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(Identifier))
            {
                this.LogMessage(Resources.NOTIR_IS_CNSM_WHO_RPTS_NTFC_NO_IDT);
                return false;
            }

            return this.ConsumerWhoRepeatsNotifications.Value.ContainsKey(Identifier);
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// Cleans the up last notifications.
    /// </summary>
    public void CleanupLastNotifications()
    {
        this.RemoveNotificationsNotUsedRecently(this, null);
    }

    /// <summary>
    /// The RemoveNotificationsNotUsedRecently.
    /// </summary>
    /// <param name="Source">The Source<see cref="object"/>.</param>
    /// <param name="ElapsedEventArgs">The ElapsedEventArgs<see cref="ElapsedEventArgs"/>.</param>
    private void RemoveNotificationsNotUsedRecently(object Source, ElapsedEventArgs ElapsedEventArgs)
    {
        try
        {
            // Make sure we aren't in the process of disposing of our objects.
            if (this.disposedValue)
            {
                return;
            }

            // The timer is stopped while this runs so ticks cannot overlap, and it is restarted at
            // the end unless disposed. The catch swallows errors, so an exception still reaches
            // the restart.
            this.NotificationCleanupTimer?.Stop();

            // Remove any Notifications that haven't been sent in the last 5 seconds.
            List<string> LastNotificationsCache = this.LastNotifications.Value.Keys.ToList();

            // Keys are snapshotted and removals are gathered first. The ContainsKey recheck skips
            // entries that another thread removed in the meantime.
            List<string> HashesToRemove = new List<string>();

            foreach (string Hash in LastNotificationsCache)
            {
                if (!this.LastNotifications.Value.ContainsKey(Hash))
                {
                    continue;
                }

                DateTimeWrapper LastNotification = this.LastNotifications.Value[Hash];
                // Entries with no wrapper or no time are removed here, even though
                // WasNotificationForworededRecently treats them as recent.
                if (LastNotification == null)
                {
                    HashesToRemove.Add(Hash);
                    continue;
                }

                DateTime? LastNotificationValue = LastNotification.Value;
                if (!LastNotificationValue.HasValue)
                {
                    HashesToRemove.Add(Hash);
                    continue;
                }

                // This uses the same five-second window as WasNotificationForworededRecently, so
                // pruning never removes an entry that could still block a duplicate.
                if ((DateTime.Now - LastNotificationValue.Value).TotalSeconds <= 5)
                {
                    continue;
                }

                HashesToRemove.Add(Hash);
            }

            foreach (string Hash in HashesToRemove)
            {
                this.LastNotifications.Value.TryRemove(Hash, out DateTimeWrapper CurrentValue);
            }
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }

        if (this.disposedValue)
        {
            return;
        }

        this.NotificationCleanupTimer?.Start();
    }

    /// <summary>
    /// The CanNotifcationsBeForwarded.
    /// </summary>
    /// <returns>The <see cref="bool"/>.</returns>
    private bool CanNotifcationsBeForwarded()
    {
        try
        {
            if (this.NotifyConsumersAction == null)
            {
                this.LogMessage(Resources.NOTIR_CAN_NTFC_SRV_FWRD);
                return false;
            }

            // True means suppressed; a throwing delegate counts as not suppressed.
            return this.NotifyConsumersAction.Invoke();
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return false;
        }
    }

    /// <summary>
    /// The LogMessage.
    /// </summary>
    /// <param name="Message">The Message<see cref="string"/>.</param>
    /// <param name="Type">The Type<see cref="EventLogEntryType"/>.</param>
    private void LogMessage(string Message, EventLogEntryType Type)
    {
        if (string.IsNullOrWhiteSpace(Message))
        {
            // An empty message goes to the debug log as a placeholder instead of becoming an empty
            // event log line.
            this.LogMessage(Resources.NOTIR_NO_MSG);
            return;
        }

        try
        {
            if (this.EventLog == null)
            {
                this.LogMessage(Resources.NOTIR_NTFC_MNGR_NO_CFN);
                return;
            }

            this.EventLog.WriteEntry(Resources.NTFC_MVS, Message, Type);
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
        }

        return;
    }

    /// <summary>
    /// The LogError.
    /// </summary>
    /// <param name="Type">The Type<see cref="ErrorCode"/>.</param>
    /// <param name="Exception">The Exception<see cref="Exception"/>.</param>
    private void LogError(ErrorCode Type, Exception Exception)
    {
        if (Exception == null)
        {
            this.LogMessage(Resources.NOTIR_NO_NTFC_ERR_LG);
            return;
        }

        try
        {
            if (this.LogErrorAction == null)
            {
                this.LogMessage(Resources.NOTIR_NO_ERR_LOG);
                return;
            }

            this.LogErrorAction.Invoke(
                Type,
                Exception);
        }
        catch (Exception ExceptionCaught)
        {
            this.LogException(ExceptionCaught);
        }
    }

    /// <summary>
    /// The LogDebug.
    /// </summary>
    /// <param name="Message">The Message<see cref="string"/>.</param>
    private void LogMessage(string Message)
    {
        // The logging helpers swallow their own failures so that logging cannot break notification
        // handling.
        if (this.LogDebugAction == null || string.IsNullOrWhiteSpace(Message))
        {
            return;
        }

        try
        {
            this.LogDebugAction.Invoke(
                Resources.NTFC_MVS,
                Message);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The LogException.
    /// </summary>
    /// <param name="Exception">The Exception<see cref="Exception"/>.</param>
    private void LogException(Exception Exception)
    {
        if (this.LogDebugAction == null || Exception == null)
        {
            return;
        }

        try
        {
            this.LogDebugAction.Invoke(
                Resources.NTFC_MVS,
                Exception.ToString());
        }
        catch
        {
        }

        return;
    }

    /// <summary>
    /// Keeps exactly the provided identifiers blocked from repeating.
    /// </summary>
    /// <param name="Identifiers">The identifiers to keep blocked.</param>
    internal void SetNonRepeatingBlocks(List<string> Identifiers)
    {
        // A null list leaves the blocks unchanged, while an empty list removes them all.
        if (Identifiers == null)
        {
            return;
        }

        // ConcurrentDictionary.Keys returns a snapshot, so removing entries while iterating over
        // it is allowed. The cost is keys times identifiers comparisons.
        foreach (string Identifier in this.ConsumerWhoRepeatsNotifications.Value.Keys.Where(Key => Identifiers.All(Current => Current != Key)))
        {
            this.ConsumerWhoRepeatsNotifications.Value.TryRemove(Identifier, out bool CurrentValue);
        }

        foreach (string Identifier in Identifiers)
        {
            // TryAdd keeps existing entries with their current flag, so an already-logged repeat
            // stays silent. Duplicates in the list are harmless.
            this.ConsumerWhoRepeatsNotifications.Value.TryAdd(Identifier, false);
        }
    }
}
