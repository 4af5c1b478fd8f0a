/*
 * Buffers event entries in memory while collection is active and hands a summary of them to a
 * callback on a background task. Start turns collection on and creates a buffer if none exists.
 * Record adds entries and stops collection once more than 30 minutes have passed since Start.
 * ReportAsync takes the current buffer out, summarizes it and passes the result to the caller's
 * action. Start, Stop and the buffer take-out run under a lock on the instance, while Record reads
 * the fields without it.
 */
using System;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Unexpected;
using RalleZa.Types.Unexpected.Collect;

internal sealed class UnexpectedEventCollector
{
  private EventBuffer _queue;
  private bool _queueActive;
  private DateTime? _queueStarted;

  /// <summary>
  /// Created lazily with the parameterless constructor, so Instance returns the same object on
  /// every call.
  /// </summary>
  private static Lazy<UnexpectedEventCollector> instance = new Lazy<UnexpectedEventCollector>();

  public static UnexpectedEventCollector Instance()
  {
    return instance.Value;
  }

  public bool IsActive()
  {
    return this._queueActive;
  }

  private void SetQueueActive(bool active)
  {
    this._queueActive = active;
  }

  /// <summary>
  /// Calling Start again while active keeps the existing buffer but resets the start time, which
  /// restarts the 30-minute window.
  /// </summary>
  public bool Start()
  {
    lock (this)
    {
      this.SetQueueActive(true);

      if (this._queue == null)
      {
        this._queue = new EventBuffer();
      }

      this._queueStarted = DateTime.UtcNow;
    }

    return true;
  }

  public void Stop()
  {
    lock (this)
    {
      this.SetQueueActive(false);

      this._queue = null;
      this._queueStarted = null;
    }
  }

  public void ReportAsync(string identifier, string systemIdentifier, Action<Event> action)
  {
    if (action == null || !this.IsActive())
    {
      return;
    }

    Task.Factory.StartNew(
      () =>
      {
        try
        {
          // Takes the buffer out, so Record then finds no buffer and drops entries until Start is
          // called again. If no buffer exists, Summarize receives null.
          var data = EventFactory.Summarize(this.GetCurrentQueue());

          // A blank identifier is replaced by a new GUID written as 32 lowercase hex digits
          // without dashes.
          data.Identifier = string.IsNullOrWhiteSpace(identifier) ? Guid.NewGuid().ToString("N").ToLowerInvariant() : identifier;
          data.SystemIdentifier = systemIdentifier;

          action(data);
        }
        catch (Exception e)
        {
          TraceLog.Trace("LogReports.AddEventLogEntryToConcurrentQueue", e, false);
        }
      },
      TaskCreationOptions.LongRunning);
  }

  private EventBuffer GetCurrentQueue()
  {
    if (this._queue == null)
    {
      return null;
    }

    lock (this)
    {
      var queue = this._queue;

      this._queue = null;

      return queue;
    }
  }

  public void Record(EventEntry entry)
  {
    if (!this.IsActive())
    {
      return;
    }

    var queue = this._queue;

    if (queue == null)
    {
      return;
    }

    queue.Enqueue(entry);

    var started = this._queueStarted;

    if (!started.HasValue)
    {
      return;
    }

    // The age check runs only after the entry is queued, so the entry that crosses 30 minutes is
    // kept before Stop discards the buffer.
    if (DateTime.UtcNow - started.Value > TimeSpan.FromMinutes(30))
    {
      this.Stop();
    }
  }
}
