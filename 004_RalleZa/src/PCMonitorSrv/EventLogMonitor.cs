/*
 * Watches Windows event logs and sends a notification when a new entry matches a configured
 * filter. Execute hashes the current filters and, when the hash changes, removes all subscriptions
 * and creates them again. Classic EventLog objects are kept for logs whose name matches a filter's
 * source identifier, and EventLogWatcher queries are added for matching additional sources, which
 * are cached for an hour. Both event callbacks re-read the filters, take the first match per
 * profile, build a notification in CreateNotification and send it in SendNotification. For
 * repeating filters, RequestTracker decides whether a notification is created and records each
 * successful send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Reflection;
using ELLEDEX.Framework.Common;
using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace PCMonitorSrv
{
    public sealed class EventLogMonitor : IExecutable
    {
        /// <summary>
        /// Cached result of ComputerDetails.GetEventLogAdditionalSources. GetAdditionalSources
        /// refreshes it after 60 minutes, and StopWatching empties it.
        /// </summary>
        private List<RalleZa.Types.EventLogSource> additionalSources;
        /// <summary>
        /// UTC time the additional sources were fetched. A null value forces a reload on the next
        /// GetAdditionalSources call.
        /// </summary>
        private DateTime? additionalSourcesLoadedAt;
        /// <summary>
        /// Classic logs that have EntryWritten attached. A null value means watching is not active,
        /// and both StartWatching and StopWatching test this first.
        /// </summary>
        private List<EventLog> eventLogs;
        /// <summary>
        /// Watchers for the additional sources. StartWatching creates them after the classic logs,
        /// and StopWatching disposes them.
        /// </summary>
        private List<EventLogWatcher> eventLogWatchers;
        private readonly NotificationSender notificationSender;
        private readonly ErrorReporter errorReporter;
        /// <summary>
        /// Maps a sender's hash code, as text, to its log name, so the reflection lookup in
        /// OnEntryWritten runs once per sender. StopWatching clears it.
        /// </summary>
        private readonly ConcurrentList<object, string> logNameCache = new ConcurrentList<object, string>();

        internal EventLogMonitor(NotificationSender notificationSender, ErrorReporter errorReporter)
        {
            // Both dependencies are required. A null argument throws ArgumentNullException.
            this.notificationSender = notificationSender ?? throw new ArgumentNullException(StringLookup.dwy(-629691064).ToString(), StringLookup.dwy(-629691011).ToString());
            this.errorReporter = errorReporter ?? throw new ArgumentNullException(StringLookup.dwy(-629691003).ToString(), StringLookup.dwy(-629690998).ToString());
        }

        /// <summary>
        /// MD5 of the filter hashes last applied. An empty value means nothing is applied, so the
        /// next Execute that finds filters always rebuilds. The field is static, so every instance
        /// shares its value.
        /// </summary>
        private static string lastFiltersHash = string.Empty;

        public void Execute()
        {
            try
            {
                ProfileSettingsWithMetadata<EventLogFilter>[] filters = RuntimeSettings.GetEventLogFilters();

                // If notifications are switched off or no filters exist, any active subscriptions
                // are removed. StopWatching returns at once when nothing is active.
                if (!RuntimeSettings.GetSendNotificationOnEventLogFilters() || filters.Length < 1)
                {
                    StopWatching();
                    return;
                }

                // Each filter's UniqueHash is concatenated in array order. The same filters in a
                // different order therefore give a different hash and cause a rebuild.
                string combinedHashes = filters.Aggregate(string.Empty, (current, filter) =>
                {
                    return current + filter.Settings.UniqueHash();
                });

                string filtersHash = Encryption.HashStringMD5(combinedHashes);

                // Unchanged filters leave the existing subscriptions running, so a repeated call
                // costs only the hashing.
                if (lastFiltersHash == filtersHash)
                {
                    return;
                }

                // StopWatching must run first because it sets eventLogs to null; otherwise
                // StartWatching's guard would return at once. StopWatching also resets
                // lastFiltersHash, so the new hash can only be stored after both calls.
                StopWatching();

                StartWatching(filters.Select(filter => filter.Settings).ToList());

                // The hash is stored last. If StartWatching throws, it stays empty and the next
                // Execute tries again.
                lastFiltersHash = filtersHash;
            }
            catch (Exception ex)
            {
                // Failures are traced and reported with CmdWatchEventLog instead of reaching the
                // caller.
                TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), ex.ToString(), false);
                this.errorReporter.HandleErrorCode(ErrorCode.CmdWatchEventLog, ex);
            }
        }

        private void StopWatching()
        {
            if (eventLogs == null)
            {
                return;
            }

            TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629690943).ToString(), false);

            foreach (EventLog eventLog in eventLogs)
            {
                // Event raising is turned off and the handler detached before Dispose, so this
                // instance gets no more EntryWritten calls from the log.
                eventLog.EnableRaisingEvents = false;
                eventLog.EntryWritten -= OnEntryWritten;
                eventLog.Dispose();
            }

            eventLogs.Clear();
            eventLogs = null;

            // The watcher list can still be null if StartWatching threw after creating eventLogs,
            // which is why it has its own check.
            if (eventLogWatchers != null)
            {
                foreach (EventLogWatcher watcher in eventLogWatchers)
                {
                    watcher.Enabled = false;
                    watcher.EventRecordWritten -= OnEventRecordWritten;
                    watcher.Dispose();
                }
                eventLogWatchers.Clear();
                eventLogWatchers = null;
            }

            // Reset so that a later Execute sees a change and starts watching again, even with the
            // same filters.
            lastFiltersHash = string.Empty;

            logNameCache.Clear();

            // Emptying the list and clearing the timestamp makes GetAdditionalSources fetch again
            // on the next start.
            additionalSources.Clear();
            additionalSourcesLoadedAt = null;

            TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691884).ToString(), false);
        }

        private void StartWatching(List<EventLogFilter> filters)
        {
            if (eventLogs != null)
            {
                return;
            }

            TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691867).ToString(), false);

            // Union of the source identifiers from all filters. A log or source is watched if any
            // identifier equals its name, ignoring case under the current culture.
            IEnumerable<string> sourceIdentifiers = filters.SelectMany(filter => filter.SourceIdentifiers).Distinct().ToArray();

            eventLogs = new List<EventLog>();

            // Returns one EventLog per classic log on the machine. Logs no filter names are
            // disposed at once; the rest are kept until StopWatching.
            EventLog[] allEventLogs = EventLog.GetEventLogs();

            foreach (EventLog eventLog in allEventLogs)
            {
                if (!sourceIdentifiers.Any(identifier => string.Equals(identifier, eventLog.Log, StringComparison.CurrentCultureIgnoreCase)))
                {
                    try { eventLog.Dispose(); } catch { }
                    continue;
                }

                // A log that fails to subscribe is traced and left out, and the remaining logs are
                // still watched.
                try
                {
                    TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691830).ToString() + eventLog.LogDisplayName + StringLookup.dwy(-629691756).ToString(), false);

                    eventLog.EntryWritten += OnEntryWritten;
                    eventLog.EnableRaisingEvents = true;

                    eventLogs.Add(eventLog);

                    TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691830).ToString() + eventLog.LogDisplayName + StringLookup.dwy(-629691723).ToString(), false);
                }
                catch
                {
                    TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691830).ToString() + eventLog.LogDisplayName + StringLookup.dwy(-629691736).ToString(), false);
                }
            }

            // Additional sources use the EventLog reader API. Each source whose Identifier matches
            // gets an EventLogWatcher on its Name, which delivers to OnEventRecordWritten.
            eventLogWatchers = new List<EventLogWatcher>();

            List<RalleZa.Types.EventLogSource> sources = GetAdditionalSources();

            foreach (RalleZa.Types.EventLogSource source in sources)
            {
                try
                {
                    if (!sourceIdentifiers.Any(identifier => string.Equals(identifier, source.Identifier, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        continue;
                    }

                    try
                    {
                        TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691701).ToString() + source.Name + StringLookup.dwy(-629691756).ToString(), false);

                        EventLogQuery query = new EventLogQuery(source.Name, PathType.LogName)
                        {
                            TolerateQueryErrors = true
                        };

                        var watcher = new EventLogWatcher(query);
                        watcher.EventRecordWritten += OnEventRecordWritten;
                        watcher.Enabled = true;

                        eventLogWatchers.Add(watcher);

                        TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691701).ToString() + source.Name + StringLookup.dwy(-629691723).ToString(), false);
                    }
                    catch
                    {
                        TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691701).ToString() + source.Name + StringLookup.dwy(-629691736).ToString(), false);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the cached list while it is under 60 minutes old; otherwise it fetches and
        /// timestamps a new one. For example, a list loaded at 10:00 is reused at 10:59 and fetched
        /// again from 11:00.
        /// </summary>
        private List<RalleZa.Types.EventLogSource> GetAdditionalSources()
        {
            if (additionalSources != null && additionalSourcesLoadedAt.HasValue)
            {
                if ((DateTime.UtcNow - additionalSourcesLoadedAt.Value).TotalMinutes < 60)
                {
                    return additionalSources;
                }
            }

            additionalSources = ComputerDetails.GetEventLogAdditionalSources();

            additionalSourcesLoadedAt = DateTime.UtcNow;

            return additionalSources;
        }

        private void OnEntryWritten(object sender, EntryWrittenEventArgs args)
        {
            try
            {
                string senderKey = sender.GetHashCode().ToString();

                DateTime now = DateTime.Now;

                // TimeGenerated and TimeWritten are both compared with local DateTime.Now. An
                // entry generated 4 seconds ago passes, and one generated 10 seconds ago is
                // dropped. OnEventRecordWritten has no such age check.
                TimeSpan age = now - args.Entry.TimeGenerated;

                if (age.TotalSeconds > 6) // ignore if the event is older than 6 seconds
                {
                    return;
                }

                age = now - args.Entry.TimeWritten;

                if (age.TotalSeconds > 6) // ignore if the event was written more than 6 seconds ago
                {
                    return;
                }

                // On a cache miss, the log name is read by reflection from a sender property whose
                // name comes from a looked-up string. The name is cached only when that value is
                // not null.
                string logName = logNameCache.GetValueSafely(senderKey);

                if (string.IsNullOrWhiteSpace(logName))
                {
                    PropertyInfo property = sender.GetType().GetProperty(StringLookup.dwy(-629691622).ToString());

                    if (property != null)
                    {
                        object value = property.GetValue(sender, null);

                        if (value != null)
                        {
                            logName = value.ToString();

                            logNameCache[senderKey] = logName;
                        }
                    }
                }

                // An entry without a log name cannot be matched against filters, so it is only
                // traced.
                if (!string.IsNullOrWhiteSpace(logName))
                {
                    ProcessEntry(logName, args.Entry);
                }
                else
                {
                    TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), StringLookup.dwy(-629691648).ToString(), false);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), ex.ToString(), false);
                // Exceptions stay inside the handler; they are traced and reported with
                // CmdWatchEventLogCallback.
                this.errorReporter.HandleErrorCode(ErrorCode.CmdWatchEventLogCallback, ex);
            }
        }

        private void ProcessEntry(string logName, EventLogEntry entry)
        {
            try
            {
                // Filters are read again for each entry, so a settings change is seen here before
                // Execute rebuilds the subscriptions.
                ProfileSettingsWithMetadata<EventLogFilter>[] filters = RuntimeSettings.GetEventLogFilters();

                // Grouping by ProfileId and taking the first match in each group gives at most one
                // notification per profile per entry. If two profiles match the same entry, each
                // gets one.
                foreach (IGrouping<int, ProfileSettingsWithMetadata<EventLogFilter>> profileFilters in filters.GroupBy(filter => filter.ProfileId))
                {
                    ProfileSettingsWithMetadata<EventLogFilter> matchingFilter = profileFilters.FirstOrDefault(filter =>
                    {
                        return filter.Settings.Matches(logName, entry);
                    });

                    if (matchingFilter != null)
                    {
                        Notification notification = CreateNotification(matchingFilter);

                        if (notification != null)
                        {
                            // Masking InstanceId with 1073741823 keeps its low 30 bits. For
                            // example, an InstanceId of 1073741825 gives 1.
                            EventLogNotification parameters = new EventLogNotification(entry.InstanceId & 1073741823L, logName, matchingFilter.Settings.Name, entry.EntryType, entry.Message, entry.Source);

                            SendNotification(matchingFilter.Settings, notification, entry.Message, parameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), ex.ToString(), false);
                this.errorReporter.HandleErrorCode(ErrorCode.CmdWatchEventLogRecordGot, ex);
            }
        }

        private void OnEventRecordWritten(object sender, EventRecordWrittenEventArgs args)
        {
            EventRecordWrittenEventArgs recordArgs = args;

            try
            {
                // Uses the same per-profile matching as ProcessEntry, but on an EventRecord
                // delivered by an EventLogWatcher.
                ProfileSettingsWithMetadata<EventLogFilter>[] filters = RuntimeSettings.GetEventLogFilters();

                foreach (IGrouping<int, ProfileSettingsWithMetadata<EventLogFilter>> profileFilters in filters.GroupBy(filter => filter.ProfileId))
                {
                    ProfileSettingsWithMetadata<EventLogFilter> matchingFilter = profileFilters.FirstOrDefault(filter => filter.Settings.Matches(recordArgs.EventRecord));

                    if (matchingFilter != null)
                    {
                        Notification notification = CreateNotification(matchingFilter);

                        if (notification != null)
                        {
                            EventRecord record = recordArgs.EventRecord;

                            // Level.Value throws for a record without a level, and the exception
                            // ends up in the catch below. FormatDescription runs twice: once for
                            // the parameters and once for the message text.
                            EventLogNotification parameters = new EventLogNotification(record.Id, record.LogName, matchingFilter.Settings.Name, EventLogFilterExtensions.ToEntryType(record.Level.Value), record.FormatDescription(), record.ProviderName);

                            SendNotification(matchingFilter.Settings, notification, record.FormatDescription(), parameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(StringLookup.dwy(-629690913).ToString(), ex.ToString(), false);
                this.errorReporter.HandleErrorCode(ErrorCode.CmdWatchEventLogRecordGot, ex);
            }
        }

        private Notification CreateNotification(ProfileSettingsWithMetadata<EventLogFilter> profileFilter)
        {
            EventLogFilter filter = profileFilter.Settings;

            // Repeating filters use their own notification type. That type's name is also the key
            // for the type-wide rate check below.
            NotificationType type = filter.AllowRepeatingNotifications ? NotificationType.EVENT_LOG_WATCH_REPEATING : NotificationType.EVENT_LOG_WATCH;

            // The key combines the type with the filter's UniqueHash, so editing the filter
            // produces a new key.
            string key = String.Format(StringLookup.dwy(-629691606).ToString(), type, filter.UniqueHash());

            string identifier = NotificationsHelpers.CreateNotificationIdentifier(key, profileFilter.ProfileId);

            if (filter.AllowRepeatingNotifications)
            {
                // A repeating notification needs two approvals: RequestTracker.nzi must accept the
                // type-wide key, and RequestTracker.nzh must accept this identifier. If either
                // refuses, null is returned and the caller sends nothing. Non-repeating filters
                // skip both checks.
                if (!RequestTracker.nzi().IsValidRequest(NotificationType.EVENT_LOG_WATCH_REPEATING.ToString(), false, null) || !RequestTracker.nzh().IsValidRequest(identifier, false, null))
                {
                    return null;
                }
            }

            return NotificationsHelpers.CreateNotification(type, key, filter.NotificationPriority, profileFilter);
        }

        private void SendNotification(EventLogFilter filter, Notification notification, string message, EventLogNotification parameters)
        {
            // The same filter message is used for both the title and the first line of the body.
            NotificationMessage filterMessage = new NotificationMessage(NotificationTemplate.EVENT_LOG_FILTER, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, filter.Name);

            notification.AddTitle(filterMessage);
            notification.AddMessage(filterMessage);

            notification.FillParametersString(parameters);

            // Non-repeating filters get a no-spam warning after the parameters and before the
            // event text.
            if (!filter.AllowRepeatingNotifications)
            {
                notification.AddMessage(new NotificationMessage(NotificationTemplate.NO_SPAM_WARNING));
            }

            notification.AddMessage(new NotificationMessage(NotificationTemplate.YOUR_NOTIFICATION_IS_PRIORITY, message));

            // Nothing is recorded when the send reports failure, so a failed repeating
            // notification does not count against the trackers.
            if (!this.notificationSender.Jc8jLer7fNY(notification, false))
            {
                return;
            }

            if (!filter.AllowRepeatingNotifications)
            {
                return;
            }

            // Both trackers record only after a successful repeating send, and CreateNotification
            // consults these records later.
            RequestTracker.nzi().RecordRequest(NotificationType.EVENT_LOG_WATCH_REPEATING.ToString(), false, null);
            RequestTracker.nzh().RecordRequest(notification.Identifier, false, null);
        }
    }
}
