/*
 * Collects recent System event log entries for this product's service and returns them as a JSON
 * string. GetDefaultIdentifier builds an XPath filter from the brand configuration and passes it
 * to QueryLog. QueryLog reads matching records newest first on a background task. It stops at 100
 * records, at the first record older than five days, at the end of the log, or once the
 * five-second token is cancelled. Any failure is returned as an extra entry that carries only the
 * exception message, so the caller always gets a list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Threading;
using System.Threading.Tasks;
using RalleZa;
using RalleZa.Common;
using Newtonsoft.Json;

internal sealed class EventLogReader2 : IIdentifierFormatter
{
    /// <summary>
    /// Ignoring default values drops a null Time, a null Source and a zero Id, so an error entry
    /// serializes with just its Message.
    /// </summary>
    private static readonly JsonSerializerSettings _serSettings = new JsonSerializerSettings
    {
	    DefaultValueHandling = DefaultValueHandling.Ignore
    };

	private static readonly TimeSpan _queryTimeout = TimeSpan.FromSeconds(5);
	/// <summary>
	/// Records created at or before the current UTC time minus this span end the read.
	/// </summary>
	private static readonly TimeSpan _maxAge = TimeSpan.FromDays(5);

    private static string GetServiceName()
    {
        return GlobalBrandConfig.Instance.WindowsServiceName;
	}

    private static string GetLogName()
    {
        return GlobalBrandConfig.Instance.ProductName;
	}

    private static string GetQuery()
    {
        // The filter requires a Data item named ServiceName and at least one Data value equal to
        // the service name. The provider must be the product name. Both values are pasted inside
        // single-quoted XPath literals.
        return "*[EventData/Data[@Name='ServiceName'] and (EventData/Data='" + GetServiceName() + "') and System[Provider[@Name='" + GetLogName() + "']]]";
    }

    #region Public

    public string FormatGuid(Guid serviceId)
    {
        return string.Format(StringResolver.GetString(-3899772), serviceId);
    }

    public string GetDefaultIdentifier()
    {
        // For a call at noon UTC on day 10, minTime is noon on day 5. The first record created at
        // or before that moment stops the read.
        var result = QueryLog("System", GetQuery(), _queryTimeout, DateTime.UtcNow.Add(-_maxAge), 100);
        return JsonConvert.SerializeObject(result, _serSettings);
    }
	#endregion

    private sealed class EventLogEntry2
    {
        public DateTime? Time { get; set; }
        public string Source { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The list is filled inside the task and read here only after Wait returns. A timeout, an end
    /// of log or a too-old record all return the entries gathered so far.
    /// </summary>
    private static IEnumerable<EventLogEntry2> QueryLog(string sourceName, string queryString, TimeSpan timeout, DateTime minTime, int maxCount)
    {
        var cancellationSource = new CancellationTokenSource();
        // The same token reaches StartNew and the loop. If it fires before the task starts, Wait
        // throws and the catch below turns that into an error entry.
        cancellationSource.CancelAfter(timeout);
        var result = new List<EventLogEntry2>();
        try
        {
            Task task = Task.Factory.StartNew(() =>
            {
                // ReverseDirection makes the reader return the newest records first, so the first
                // record that is too old ends the loop instead of being skipped.
                var logQuery = new EventLogQuery(sourceName, PathType.LogName, queryString) { ReverseDirection = true };
                var reader = new EventLogReader(logQuery);
                try
                {
                    while (result.Count < maxCount)
                    {
                        if (cancellationSource.Token.IsCancellationRequested)
                        {
                            return;
                        }
                        using (EventRecord record = reader.ReadEvent())
                        {
                            if (record == null)
                            {
                                return;
                            }
                            // Records with no TimeCreated pass this age check and are kept.
                            if (record.TimeCreated != null && record.TimeCreated.Value.ToUniversalTime() <= minTime)
                            {
                                return;
                            }
                            result.Add(new EventLogEntry2
                            {
                                Time = record.TimeCreated,
                                Source = record.ProviderName,
                                Id = record.Id,
                                Message = ExecutionUtils.DoSafe(record.FormatDescription).Data
                            });
                        }
                    }
                }
                finally
                {
                    // The reader is disposed on every exit path, including the early returns.
                    reader.Dispose();
                }
            }, cancellationSource.Token);
            // Wait reports task failures wrapped in an AggregateException, so the message recorded
            // below is the wrapper's message.
            task.Wait();
        }
        catch (Exception e)
        {
            // Entries read before the failure stay in the list, with the error entry appended
            // after them.
            result.Add(new EventLogEntry2 { Message = e.Message });
        }
        return result;
    }

}
