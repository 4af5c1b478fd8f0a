/*
 * Watches event logs and turns new entries that match the configured filters into notifications.
 * Reload hashes the filter set and, when it changes, removes all subscriptions and rebuilds two
 * kinds of them. Classic EventLog objects feed OnEventLogEntryOccurred, and EventLogWatcher
 * instances for additional sources feed OnWatchedEntryWritten. Both handlers re-read the filters,
 * take the first match per profile, build a notification in GetNotification and finish it in
 * ProcessNotification, which rate-limits repeating notifications. Failures are traced and passed
 * to the error reporter with their own error codes instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RalleZa.Types;
using ELLEDEX.Framework.Common;
using ELLEDEX.Framework.Utils;
using System.Linq;
using RalleZa.Types.Profiles;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using System.Diagnostics.Eventing.Reader;

public sealed class EventLogWatchService : IReloadable
{
	private readonly INotificationFilter _notificationFilter;
	private readonly IErrorReporter _errorReporter;
	/// <summary>
	/// Static, so every instance shares it. Reload skips rebuilding while it equals the hash of the
	/// current filters, and UnsetEventLogWatchers empties it so that the next Reload rebuilds.
	/// </summary>
	private static string _eventLogFiltersHash = string.Empty;
	/// <summary>
	/// Maps a sending EventLog's hash code, as text, to a property value read from that sender by
	/// reflection, so the reflection runs once per sender.
	/// </summary>
	private readonly ConcurrentList<object, string> _eventIdToEntryType = new ConcurrentList<object, string>();
	/// <summary>
	/// Additional sources, cached with their UTC fetch time in the next field for 60 minutes by
	/// GetAdditionalEventLogSources.
	/// </summary>
	private List<EventLogSource> _additionalEventLogSources;
	private DateTime? _additonalSourceDate;
	/// <summary>
	/// The subscribed classic logs. Null means nothing is set up, and both SetEventLogWatchers and
	/// UnsetEventLogWatchers test for that first.
	/// </summary>
	private List<System.Diagnostics.EventLog> _eventLogs;
	/// <summary>
	/// The EventLogWatchers, held as IDisposable and made and stopped in methods of their own:
	/// Mono has no EventLogWatcher, so there only those methods fail, and the classic logs are
	/// still watched.
	/// </summary>
	private List<IDisposable> _eventLogWatchers;

	internal EventLogWatchService(INotificationFilter notificationFilter, IErrorReporter errorReporter)
	{
		_notificationFilter = notificationFilter ?? throw new ArgumentNullException(StringResolver.GetString(-3855818), StringResolver.GetString(-3855837));
		_errorReporter = errorReporter ?? throw new ArgumentNullException(StringResolver.GetString(-3855749), StringResolver.GetString(-3855760));
	}

	/// <summary>
	/// Runs a rebuild only when the filter set changes. With notifications off or no filters, it
	/// removes every subscription.
	/// </summary>
	public void Reload()
	{
		try
		{
			var eventLogFilters = RuntimeSettings.GetEventLogFilters();

			if (!RuntimeSettings.GetSendNotificationOnEventLogFilters() || eventLogFilters.Length < 1)
			{
				UnsetEventLogWatchers();
				return;
			}

			// Concatenates each filter's UniqueHash in order, so filters with hashes "a1" and "b2"
			// give "a1b2". Reordering the same filters therefore changes the hash and causes a
			// rebuild.
			var eventLogFiltersId = eventLogFilters.Aggregate(string.Empty, (e, f) => e + f.Settings.UniqueHash());
			var newHash = Encryption.HashStringMD5(eventLogFiltersId);

			if (_eventLogFiltersHash == newHash)
			{
				return;
			}

			// Needed before Set, because SetEventLogWatchers returns at once while _eventLogs is
			// not null.
			UnsetEventLogWatchers();

			SetEventLogWatchers(eventLogFilters.Select(e => e.Settings).ToList());

			// Stored only after Set returns. If Set throws, Unset has already emptied the hash, so
			// the next Reload tries again.
			_eventLogFiltersHash = newHash;
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3855795), ex.ToString(), false);
			_errorReporter.HandleErrorCode(ErrorCode.EVENT_LOG_WATCHER_CONFIGURATION_FAILED_EX, ex);
		}
	}

	private void UnsetEventLogWatchers()
	{
		// With nothing set up, the watcher list and caches are left as they are.
		if (_eventLogs == null) return;

		TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3855681), false);

		foreach (var eventLog in _eventLogs)
		{
			// Stops events and detaches the handler before disposing, so no entry reaches
			// OnEventLogEntryOccurred for a disposed log.
			eventLog.EnableRaisingEvents = false;
			eventLog.EntryWritten -= OnEventLogEntryOccurred;
			eventLog.Dispose();
		}

		_eventLogs.Clear();
		_eventLogs = null;

		if (_eventLogWatchers != null)
		{
			foreach (var watcher in _eventLogWatchers)
			{
				StopWatcher(watcher);
			}

			_eventLogWatchers.Clear();
			_eventLogWatchers = null;
		}

		_eventLogFiltersHash = string.Empty;

		_eventIdToEntryType.Clear();

		// Empties the cached sources and drops their timestamp, so the next Set fetches them
		// again.
		_additionalEventLogSources.Clear();

		_additonalSourceDate = null;

		TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3855734), false);
	}

	private void SetEventLogWatchers(List<EventLogFilter> filters)
	{
		if (_eventLogs != null) return;

		TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3855653), false);

		// Collects each distinct source identifier across all filters. The matching below ignores
		// case.
		var sourceIdentifiers = filters.SelectMany(f => f.SourceIdentifiers).Distinct().ToArray();

		_eventLogs = new List<System.Diagnostics.EventLog>();

		// Returns every log on the local machine. Each log that no filter names is disposed and
		// skipped.
		var eventLogs = System.Diagnostics.EventLog.GetEventLogs();

		foreach (var eventLog in eventLogs)
		{
			if (!sourceIdentifiers.Any(arg => string.Equals(arg, eventLog.Log, StringComparison.CurrentCultureIgnoreCase)))
			{
				try
				{
					eventLog.Dispose();
				}
				catch { }
				continue;
			}

			// A log whose subscription throws is traced and not added to _eventLogs. The other
			// logs are still watched.
			try
			{
				TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3853008) + eventLog.LogDisplayName + StringResolver.GetString(-3853046), false);
				eventLog.EntryWritten += OnEventLogEntryOccurred;
				eventLog.EnableRaisingEvents = true;
				_eventLogs.Add(eventLog);
				TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3853008) + eventLog.LogDisplayName + StringResolver.GetString(-3852949), false);
			}
			catch
			{
				TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3853008) + eventLog.LogDisplayName + StringResolver.GetString(-3852970), false);
			}
		}

		// Created before the loop, so Unset finds a list even when no watcher starts.
		_eventLogWatchers = new List<IDisposable>();

		var additionalSources = GetAdditionalEventLogSources();

		foreach (var logSource in additionalSources)
		{
			try
			{
				// Matches the source's Identifier, but the watcher below is opened by the source's
				// Name.
				if (!sourceIdentifiers.Any(e => string.Equals(e, logSource.Identifier, StringComparison.CurrentCultureIgnoreCase))) continue;

				try
				{
					TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3852879) + logSource.Name + StringResolver.GetString(-3853046), false);
					_eventLogWatchers.Add(StartWatcher(logSource.Name));
					TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3852879) + logSource.Name + StringResolver.GetString(-3852949), false);
				}
				catch
				{
					TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3852879) + logSource.Name + StringResolver.GetString(-3852970), false);
				}
			}
			catch { }
		}
	}

	private IDisposable StartWatcher(string logName)
	{
		// Queries the whole log by name. The handler is attached before Enabled is set, so the
		// watcher has its handler in place when it starts delivering records.
		var query = new EventLogQuery(logName, PathType.LogName) { TolerateQueryErrors = true };
		var watcher = new EventLogWatcher(query);
		watcher.EventRecordWritten += OnWatchedEntryWritten;
		watcher.Enabled = true;
		return watcher;
	}

	private void StopWatcher(IDisposable disposable)
	{
		// The cast holds because only StartWatcher results are added to _eventLogWatchers.
		var watcher = (EventLogWatcher)disposable;
		watcher.Enabled = false;
		watcher.EventRecordWritten -= OnWatchedEntryWritten;
		watcher.Dispose();
	}

	private List<EventLogSource> GetAdditionalEventLogSources()
	{
		if (_additionalEventLogSources != null && _additonalSourceDate != null)
		{
			// A list fetched 59 minutes ago is reused. At 60 minutes or more, ComputerDetails is
			// asked again.
			if ((DateTime.UtcNow - _additonalSourceDate.Value).TotalMinutes < 60)
			{
				return _additionalEventLogSources;
			}
		}
		_additionalEventLogSources = ComputerDetails.GetEventLogAdditionalSources();
		_additonalSourceDate = DateTime.UtcNow;
		return _additionalEventLogSources;
	}

	/// <summary>
	/// Drops entries more than 6 seconds old by either generated or written time, both compared
	/// with local time. An entry generated 7 seconds ago is ignored, and one at exactly 6 seconds
	/// passes.
	/// </summary>
	private void OnEventLogEntryOccurred(object sender, EntryWrittenEventArgs e)
	{
		try
		{
			// The sender object's hash code keys the cache, so each EventLog instance has its own
			// entry.
			var hash = sender.GetHashCode().ToString();
			var now = DateTime.Now;

			TimeSpan delta = now - e.Entry.TimeGenerated;

			if (delta.TotalSeconds > 6)
			{
				return;
			}

			delta = now - e.Entry.TimeWritten;

			if (delta.TotalSeconds > 6)
			{
				return;
			}

			var entryType = _eventIdToEntryType.GetValueSafely(hash);

			if (string.IsNullOrWhiteSpace(entryType))
			{
				// The property named by the resolved string supplies the text passed on as the log
				// source for filter matching.
				var property = sender.GetType().GetProperty(StringResolver.GetString(-3852928));
				if (property != null)
				{
					var value = property.GetValue(sender, null);
					if (value != null)
					{
						entryType = value.ToString();
						_eventIdToEntryType[hash] = entryType;
					}
				}
			}

			if (!string.IsNullOrWhiteSpace(entryType))
			{
				ProcessEntry(entryType, e.Entry);
			}
			else
			{
				// With no such value, the entry is traced and dropped.
				TraceLog.Trace(StringResolver.GetString(-3855795), StringResolver.GetString(-3852802), false);
			}
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3855795), ex.ToString(), false);
			_errorReporter.HandleErrorCode(ErrorCode.EVENT_LOG_WATCHER_ENTRY_PROCESSING_FAILED_EX, ex);
		}
	}

	/// <summary>
	/// Reads the filters afresh and groups them by ProfileId. The first matching filter in each
	/// profile wins, so one entry yields at most one notification per profile.
	/// </summary>
	private void ProcessEntry(string logSource, EventLogEntry eventLogEntry)
	{
		try
		{
			var eventLogFilterWithMetadata = RuntimeSettings.GetEventLogFilters();

			foreach (
				var group in
				eventLogFilterWithMetadata.GroupBy(filter => filter.ProfileId))
			{
				var eventLogFilter =
					group.FirstOrDefault(arg => arg.Settings.Matches(logSource, eventLogEntry));

				if (eventLogFilter == null)
				{
					continue;
				}

				var notification = GetNotification(eventLogFilter);
				if (notification == null)
				{
					continue;
				}

				// The mask keeps the low 30 bits of InstanceId. For example, 0x40001234 becomes
				// 0x1234, which is 4660.
				var parameters = new EventLogNotification(eventLogEntry.InstanceId & 0x3fffffff, logSource, eventLogFilter.Settings.Name, eventLogEntry.EntryType, eventLogEntry.Message, eventLogEntry.Source);
				ProcessNotification(eventLogFilter.Settings, notification, eventLogEntry.Message, parameters);
			}
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3855795), ex.ToString(), false);
			_errorReporter.HandleErrorCode(ErrorCode.EVENT_LOG_WATCHER_NOTIFICATION_CREATION_FAILED_EX, ex);
		}
	}

	/// <summary>
	/// Follows the same per-profile flow as ProcessEntry, but for watcher records. Unlike the
	/// classic path, it applies no age check.
	/// </summary>
	private void OnWatchedEntryWritten(object sender, EventRecordWrittenEventArgs e)
	{
		try
		{
			var eventLogFilterWithMetadata = RuntimeSettings.GetEventLogFilters();
			// Captured as an object: a closure field of an Eventing.Reader type would keep the
			// agent's types from loading where that namespace is missing (Mono).
			object eventRecord = e.EventRecord;

			foreach (
				var group in
				eventLogFilterWithMetadata.GroupBy(filter => filter.ProfileId))
			{
				var eventLogFilter =
					group.FirstOrDefault(e1 => e1.Settings.Matches((EventRecord)eventRecord));

				if (eventLogFilter == null)
				{
					continue;
				}

				var notification = GetNotification(eventLogFilter);
				if (notification == null)
				{
					continue;
				}

				var record = e.EventRecord;

				// The record level is mapped to EventLogEntryType; a level without a matching
				// member is reported as information.
				var parameters = new EventLogNotification(record.Id, record.LogName, eventLogFilter.Settings.Name, EventLogFilterExtensions.ToEntryType(record.Level),record.FormatDescription(), record.ProviderName);
				ProcessNotification(eventLogFilter.Settings, notification, record.FormatDescription(), parameters);
			}
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3855795), ex.ToString(), false);
			_errorReporter.HandleErrorCode(ErrorCode.EVENT_LOG_WATCHER_NOTIFICATION_CREATION_FAILED_EX, ex);
		}
    }

	/// <summary>
	/// The notification id combines the type, the filter's UniqueHash and the profile id. Repeating
	/// filters must pass two limiters, one keyed by the repeating type for all filters and one by
	/// this id; if either refuses, null is returned and the entry is skipped.
	/// </summary>
	private Notification GetNotification(ProfileSettingsWithMetadata<EventLogFilter> eventLogFilterWithMetadata)
	{
		var eventLogFilter = eventLogFilterWithMetadata.Settings;

		var type = eventLogFilter.AllowRepeatingNotifications ? NotificationType.EVENT_LOG_WATCH_REPEATING : NotificationType.EVENT_LOG_WATCH;
		var notificationIdPerServer = string.Format(StringResolver.GetString(-3852848), type, eventLogFilter.UniqueHash());
		var notificationId = NotificationsHelpers.CreateNotificationIdentifier(notificationIdPerServer, eventLogFilterWithMetadata.ProfileId);

		if (eventLogFilter.AllowRepeatingNotifications)
		{
			if (RequestLimiters.GetApiAnalyzer().IsValidRequest(NotificationType.EVENT_LOG_WATCH_REPEATING.ToString(), false, null) == false
				|| RequestLimiters.GetLoginAnalyzer().IsValidRequest(notificationId, false, null) == false)
			{
				return null;
			}
		}

		return NotificationsHelpers.CreateNotification(type, notificationIdPerServer, eventLogFilter.NotificationPriority, eventLogFilterWithMetadata);
	}

	private void ProcessNotification(EventLogFilter eventLogFilter, Notification notification, string message, EventLogNotification parameters)
	{
		// The same title message serves as both the title and the first message line.
		var titleParameter = new NotificationMessage(NotificationTemplate.MONITORING_EVENT_LOG_WATCH_TYPE_TITLE, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, eventLogFilter.Name);
		notification.AddTitle(titleParameter);
		notification.AddMessage(titleParameter);
		notification.FillParametersString(parameters);

		if (!eventLogFilter.AllowRepeatingNotifications)
		{
			// Only non-repeating filters get the repeat-hours line.
			notification.AddMessage(new NotificationMessage(NotificationTemplate.NOTIFICATION_REPEAT_HOURS, new string[] { }));
		}

		notification.AddMessage(new NotificationMessage(NotificationTemplate.LOG_TEXT, message));

		// A notification the filter rejects is not recorded in the limiters.
		if (!_notificationFilter.ShouldNotify(notification, false))
		{
			return;
		}

		if (!eventLogFilter.AllowRepeatingNotifications)
		{
			return;
		}

		// Records only repeating notifications that passed the filter, against the type key and
		// the notification's Identifier.
		RequestLimiters.GetApiAnalyzer().RecordRequest(NotificationType.EVENT_LOG_WATCH_REPEATING.ToString(), false, null);
		RequestLimiters.GetLoginAnalyzer().RecordRequest(notification.Identifier, false, null);
	}
}
