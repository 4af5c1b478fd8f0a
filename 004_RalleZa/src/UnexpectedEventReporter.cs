/*
 * A process-wide singleton that gathers event entries into a single batch between Start and Stop,
 * then passes that batch to a callback as an event on a background task. Start creates the batch
 * if none exists and records the start time. AddEntry appends entries while collection is active
 * and calls Stop once more than thirty minutes have passed since that start. ReportAsync takes the
 * batch through Load, which clears it, so each batch is reported at most once. Entries that arrive
 * afterwards are dropped until Start runs again.
 */
using System;
using RalleZa.Types;
using RalleZa.Types.Unexpected;
using RalleZa.Types.Unexpected.Collect;

internal sealed class UnexpectedEventReporter
{
    /// <summary>
    /// A Lazy with no factory builds the instance through the public parameterless constructor on
    /// the first GetInstance call.
    /// </summary>
    private static readonly Lazy<UnexpectedEventReporter> Lazy = new Lazy<UnexpectedEventReporter>();
    private static readonly string LogSource = StringResolver.GetString(-3809075);
    private EventBatch _eventBatch;
    private DateTime? _started;

    public UnexpectedEventReporter()
    {
    }

    private bool isCollecting { get; set; }

    public static UnexpectedEventReporter GetInstance()
    {
        return Lazy.Value;
    }

    public bool IsActive()
    {
        return isCollecting;
    }

    public bool Start()
    {
        lock (this)
        {
            isCollecting = true;
            if (_eventBatch == null)
            {
                _eventBatch = new EventBatch();
            }

            _started = DateTime.UtcNow;
        }

        return true;
    }

    public void Stop()
    {
        lock (this)
        {
            isCollecting = false;
            _eventBatch = null;
            _started = null;
        }
    }

    public void ReportAsync(
        string identifier,
        string systemIdentifier,
        Action<Event> callback)
    {
        Event @event;

        if (callback == null || !IsActive())
        {
            return;
        }

        // Runs as a long-running task, and any exception, including one thrown by the callback, is
        // traced instead of propagated.
        global::System.Threading.Tasks.Task.Factory.StartNew(() =>
        {
            try
            {
                @event = UnexpectedEventExtensions.ToUnexpectedEvent(Load());
                @event.Identifier = string.IsNullOrWhiteSpace(identifier) ? Guid.NewGuid().ToString("B").ToLowerInvariant() : identifier;
                @event.SystemIdentifier = systemIdentifier;
                callback(@event);
            }
            catch (Exception exc2)
            {
                TraceLog.Trace(LogSource, exc2, false);
            }
        }, global::System.Threading.Tasks.TaskCreationOptions.LongRunning);
    }

    private EventBatch Load()
    {
        if (_eventBatch == null)
        {
            return null;
        }

        lock (this)
        {
            var eventBatch = _eventBatch;
            _eventBatch = null;

            return eventBatch;
        }
    }

    public void AddEntry(EventEntry eventEntry)
    {
        if (!IsActive()) return;

        var eventBatch = _eventBatch;
        if (eventBatch == null) return;

        eventBatch.AddEntry(eventEntry);

        var nullable = _started;

        if (!nullable.HasValue) return;

        if (DateTime.UtcNow - nullable.Value > TimeSpan.FromMinutes(30))
        {
            Stop();
        }
    }
}
