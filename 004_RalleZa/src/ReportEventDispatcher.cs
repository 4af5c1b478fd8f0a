/*
 * Queues report event requests and sends them through the send callback from a single background
 * drain task. ReportEventAsync enqueues a request and starts ProcessQueue when no drain is
 * running. ProcessQueue sends most requests at once, but holds FileBulk requests in a per-session
 * merging buffer. A buffer is merged and sent when its session's FileTransferBegin event arrives
 * or when FlushEvents runs. Send stores each request on disk before calling the callback and
 * deletes it after success. On failure it starts the retry timer, whose handler resends stored
 * requests with a wait that grows by one second per attempt.
 */
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RD.Event.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Timers;

public sealed class ReportEventDispatcher : IAsyncEventReporter, IDisposable
{
    /// <summary>
    /// Delivers one request; any exception it throws counts as a failed send and starts the retry
    /// timer.
    /// </summary>
    private Action<ReportEventRequest> sendCallback;
    /// <summary>
    /// Returns the session identifiers whose buffered bulk events FlushEvents merges and sends; the
    /// result is copied to a list before use.
    /// </summary>
    private Func<IEnumerable<string>> awaitingSessionsCallback;
    private ComponentFactory componentFactory;
    private ReportEventStore eventFileStore;
    /// <summary>
    /// Per-session buffers of FileBulk requests keyed by session identifier; adding to and evicting
    /// from them both run under a lock on this dictionary.
    /// </summary>
    private ConcurrentDictionary<string, IEventReporter> mergingBuffers 
        = new ConcurrentDictionary<string, IEventReporter>();

    /// <summary>
    /// No interval is set before the first start, so the first tick uses the timer's default of 100
    /// ms; later ticks wait 1000 ms times the retry count.
    /// </summary>
    private Timer retryTimer;
    /// <summary>
    /// Number of retry ticks since the last successful send; Send resets it to zero.
    /// </summary>
    private volatile int currentRetryTimerCount;
    /// <summary>
    /// The head request stays in the queue while it is processed and is dequeued only afterwards.
    /// </summary>
    private readonly Queue<ReportEventRequest> bufferQueue = new Queue<ReportEventRequest>();
    /// <summary>
    /// The running drain task, or null when none runs; it is set and cleared under the bufferQueue
    /// lock, except when ProcessQueue throws.
    /// </summary>
    private volatile Task senderTask;

    public ReportEventDispatcher(Action<ReportEventRequest> sendCallback, ComponentFactory componentFactory, Func<IEnumerable<string>> awaitingSessionsCallback)
    {
        this.sendCallback = sendCallback;
        this.awaitingSessionsCallback = awaitingSessionsCallback;
        this.componentFactory = componentFactory;
        this.eventFileStore = new ReportEventStore();
        this.retryTimer = new Timer();
        this.retryTimer.Elapsed += HandleRetryElapsed;
        this.currentRetryTimerCount = 0;
    }

    private void HandleRetryElapsed(object s, ElapsedEventArgs args)
    {
        try
        {
            // Stopping first keeps the timer from ticking again while the disk queue is resent; a
            // failed Send restarts it. Example: after the third tick the count is 3 and the next
            // wait is 3000 ms.
            retryTimer.Stop();
            currentRetryTimerCount++;
            retryTimer.Interval = 1000 * this.currentRetryTimerCount;

            TryProcessDiskQueueItems();
        }
        catch (Exception e)
        {
            TraceError(e.ToString());
        }
    }

    /// <inheritdoc/>
    public Task ReportEventAsync(ReportEventRequest request)
    {
        lock (bufferQueue)
        {
            bufferQueue.Enqueue(request);
            // Only one drain runs at a time; callers that enqueue while it drains get the same
            // task, which completes once the queue has emptied.
            if (senderTask == null)
            {
                senderTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        ProcessQueue();
                    }
                    catch
                    {
                        // Clearing the task lets the next ReportEventAsync call start a new drain;
                        // requests still queued wait until then.
                        senderTask = null;
                    }
                });
            }
            return senderTask;
        }
    }

    /// <summary>
    ///  Process bufferred requests. Adds to report event queue if fails to send.
    /// </summary>
    private void ProcessQueue()
    {
        while (true)
        {
            ReportEventRequest req;
            lock (bufferQueue)
            {
                if (bufferQueue.Count == 0)
                {
                    senderTask = null;
                    break;
                }
                // Peek rather than Dequeue, so the queue is not seen as empty and no second drain
                // starts while this request is handled.
                req = bufferQueue.Peek();
            }

            try
            {
                if (req.LogType == ReportEventType.FileBulk)
                {
                    BufferFileTransfers(req);
                }
                else
                {
                    // Bulk events buffered for the session are merged and sent before the begin
                    // event, which keeps the earlier file transfers ahead of it.
                    if (req.LogType == ReportEventType.FileTransferBegin)
                    {
                        ReportEventRequest nextRequest = EvictMergingBuffer(req.SessionIdentifier);
                        if (nextRequest != null)
                        {
                            Send(nextRequest);
                        }
                    }
                    Send(req);
                }

                lock (bufferQueue)
                {
                    bufferQueue.Dequeue();
                }
            }
            catch (Exception e)
            {
                // The request is dropped here, so one that keeps throwing cannot block the queue.
                // A failed Send does not throw: it returns false and leaves the saved copy on disk
                // for the retry timer.
                TraceError(string.Format("Count not process enqueued report event request, out of persistence - dropping observation... {0}", e));
                lock (bufferQueue)
                {
                    bufferQueue.Dequeue();
                }
            }
        }
    }

    /// <summary>
    /// Stores the request on disk and sends it; starts the retry timer if sending fails.
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    private bool Send(ReportEventRequest request)
    {
        try
        {
            // Saving before the callback keeps a copy on disk if sending fails; the copy is
            // deleted only after the callback returns.
            eventFileStore.Save(request);
            sendCallback(request);
            this.currentRetryTimerCount = 0;
            eventFileStore.DeleteReport(request);
            return true;
        }
        catch (Exception e)
        {
            // A failed send does not throw to the caller; it returns false and leaves the resend
            // to the timer.
            retryTimer.Start();
            TraceError(e.Message);
            return false;
        }
    }

    /// <inheritdoc/>
    public void FlushEvents()
    {
        try
        {
            // Stored requests are resent before awaiting sessions are flushed; an exception from
            // either step stops the rest of the flush.
            TryProcessDiskQueueItems();
            ProcessAwaitingSessions();
        }
        catch (Exception e)
        {
            TraceError(e.Message);
        }
    }

    /// <summary>
    /// Sends the merged file transfers of all awaiting sessions.
    /// </summary>
    private void ProcessAwaitingSessions()
    {
        // Each session is evicted in its own try block, so one failing session does not stop the
        // others.
        foreach (string awaitingSession in awaitingSessionsCallback().ToList())
        {
            try
            {
                ReportEventRequest nextRequest = EvictMergingBuffer(awaitingSession);
                if (nextRequest != null)
                {
                    Send(nextRequest);
                }
            }
            catch (Exception e)
            {
                TraceError(e.Message);
            }
        }
    }

    /// <summary>
    /// Sends the requests stored on disk, stopping at the first one that fails.
    /// </summary>
    private void TryProcessDiskQueueItems()
    {
        // Returns at the first request that fails, leaving it and the later ones on disk for the
        // next timer tick.
        foreach (ReportEventRequest committedRequest in this.eventFileStore.EnumerateReports())
        {
            try
            {
                if (Send(committedRequest))
                {
                    this.eventFileStore.DeleteReport(committedRequest);
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                TraceError(e.Message);
            }
        }
    }

    /// <summary>
    /// Writes the request to the merging buffer of its session.
    /// </summary>
    /// <param name="request"></param>
    private void BufferFileTransfers(ReportEventRequest request)
    {
        lock (mergingBuffers)
        {
            // The first bulk event for a session creates that session's buffer.
            GetMergingBuffer(request.SessionIdentifier).EnqueueEvent(request);
        }
    }


    /// <summary>
    /// Removes merging buffer, checks for how many observations it holds. If multiple,
    /// returns the observation with the oldest eventOccured to be prepared for sending.
    /// Removes it from the queue. 
    /// </summary>
    /// <param name="sessionId">Session associated with the merging buffer.</param>
    /// <returns>The merged observation, if any.</returns>
    private ReportEventRequest EvictMergingBuffer(string sessionId)
    {
        List<ReportEventRequest> hay;
        // Taken and cleared under the lock that BufferFileTransfers holds, so no bulk event for
        // this session is added between the read and the clear.
        lock (mergingBuffers)
        {
            // The buffer is fetched or created before it is removed, so a session with no buffer
            // yields an empty list and the method returns null.
            IEventReporter needle = GetMergingBuffer(sessionId);
            IEventReporter removed;
            mergingBuffers.TryRemove(sessionId, out removed);

            hay = needle.GetEvents().ToList();
            needle.ClearEvents();
        }

        if (CollectionChecks.ListHasItems(hay))
        {
            // The first buffered request carries the merged result. Its time becomes the earliest
            // of all, and the files of every other request are appended to its own. Example:
            // requests at times 5, 3 and 8 with one file each become one request at time 3 with
            // three files.
            var fileTransfer = hay.First();
            var filesTransfer = fileTransfer.AuditLog as FilesTransfer;
            fileTransfer.EventOccured = hay.Min(e => e.EventOccured);
            hay.Remove(fileTransfer);
            foreach (ReportEventRequest other in hay)
            {
                var filesToAdd = other.AuditLog as FilesTransfer;
                filesTransfer.Files.AddRange(filesToAdd.Files);
            }
            return fileTransfer;
        }
        return null;
    }

    private IEventReporter GetMergingBuffer(string sessionId)
    {
        IEventReporter mergingBuffer;
        // Check-then-set is not atomic; its callers hold the mergingBuffers lock.
        if (!mergingBuffers.TryGetValue(sessionId, out mergingBuffer))
        {
            mergingBuffer = componentFactory.CreateEventReporter(sessionId);
            mergingBuffers[sessionId] = mergingBuffer;
        }
        return mergingBuffer;
    }

    private static void TraceError(string message)
    {
        TraceLog.Trace(StringResolver.GetString(-3882239), message, false);
    }

    public void Dispose()
    {
        // Once the handler is removed, later ticks no longer resend stored requests.
        retryTimer.Elapsed -= HandleRetryElapsed;
        retryTimer.Stop();
    }
}
