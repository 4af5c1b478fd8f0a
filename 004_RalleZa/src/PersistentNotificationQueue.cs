/*
 * Keeps notifications in a disk-backed DiskQueue, one length-prefixed JSON string per entry, and
 * throws away the whole queue directory after a period with no pushes. Push and Pop each take the
 * read lock of a ReaderWriterLockSlim, so they can overlap, while TryTrim takes the write lock to
 * dispose, delete and recreate the queue while no session is open. Push calls TryTrim first and
 * reopens the queue when its directory is missing or empty. Pop calls TryTrim only when nothing
 * was dequeued. The last-enqueue time is what decides inactivity.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DiskQueue;
using RalleZa.Service.Notifications;
using RalleZa.Types;
using Newtonsoft.Json;

public sealed class PersistentNotificationQueue : IScopedStack<NotificationAdapter>, IDisposable
{
    private bool _disposed;
    private IPersistentQueue _queue;
    /// <summary>
    /// How long each lock attempt and each PersistentQueue.WaitFor call waits before giving up.
    /// </summary>
    private readonly TimeSpan _lockTimeout = TimeSpan.FromSeconds(60);
    private readonly ReaderWriterLockSlim _protector = new ReaderWriterLockSlim();
    private readonly string _queueLocation;
    /// <summary>
    /// Only a default; the constructor always overwrites it with the value passed in.
    /// </summary>
    private readonly TimeSpan _inactivityBeforeCleanup = TimeSpan.FromMinutes(30);
    /// <summary>
    /// Starts at construction time, so before the first push the idle period is measured from
    /// then.
    /// </summary>
    private DateTime _lastEnqueue;

    public PersistentNotificationQueue(IPersistentQueue queue, string queueLocation, TimeSpan inactivityBeforeCleanup)
    {
        _queueLocation = queueLocation;
        _queue = queue;
        _inactivityBeforeCleanup = inactivityBeforeCleanup;
        _lastEnqueue = DateTime.Now;
    }

    public string GetQueuePath()
    {
        return _queueLocation;
    }

    private bool QueueIsInactive()
    {
        // The queue is inactive only when the time since the last push exceeds the limit and the
        // queue directory holds at least one non-empty file; a missing directory, or one with only
        // empty files, returns false. E.g. with a 30-minute limit and a push 31 minutes ago, any
        // file with data makes this true.
        if (DateTime.Now.Subtract(_lastEnqueue) > _inactivityBeforeCleanup)
        {
            if (Directory.Exists(GetQueuePath()))
            {
                return new DirectoryInfo(GetQueuePath()).GetFiles().Any(
                    x => x.Length > 0
                );
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    //Return true if queue was deleted
    public bool TryTrim()
    {
        if (!QueueIsInactive())
        {
            return false;
        }

        var deleted = false;
        // If the write lock is not obtained within the timeout, nothing is deleted and false is
        // returned.
        if (_protector.TryEnterWriteLock(_lockTimeout))
        {
            try
            {
                //Dispose disk queue
                _queue.Internals.TrimTransactionLogOnDispose = true;
                // The old queue is disposed, with transaction log trimming turned on for that
                // dispose, before its directory is removed.
                _queue.Dispose();

                //Delete directory with queue
                Directory.Delete(GetQueuePath(), true);

                //Instantiate new queue
                _queue = PersistentQueue.WaitFor(GetQueuePath(), _lockTimeout);
                // Resetting the timestamp restarts the idle period for the new, empty queue.
                _lastEnqueue = DateTime.Now;

                deleted = true;
            }
            catch (Exception e)
            {
                // A failure is only traced; deleted stays false, and the finally block still
                // releases the write lock.
                TraceLog.Trace("QueueCleanup", String.Format("Collection cleanup failed: {0}", e.Message), false);
            }
            finally
            {
                if (_protector.IsWriteLockHeld)
                {
                    _protector.ExitWriteLock();
                }
            }
        }
        return deleted;
    }

    public NotificationAdapter Pop()
    {
        byte[] data = null;

        // If the read lock times out, data stays null and the call behaves like an empty queue.
        if (_protector.TryEnterReadLock(_lockTimeout))
        {
            try
            {
                using (var session = _queue.OpenSession())
                {
                    data = session.Dequeue();
                    // Flush commits the dequeue to the queue and is skipped when nothing was
                    // taken.
                    if (data != null)
                    {
                        session.Flush();
                    }
                }
            }
            finally
            {
                if (_protector.IsReadLockHeld)
                {
                    _protector.ExitReadLock();
                }
            }
        }

        // An empty read is the point at which an idle queue gets trimmed.
        if (data == null)
        {
            TryTrim();
            return null;
        }

        return DeserializeNotificationAdapter(data);
    }

    public void Push(NotificationAdapter value)
    {
        TryTrim();
        // After a possible trim, the queue is reopened when its directory is missing or holds no
        // files.
        if (!Directory.Exists(GetQueuePath()) || new DirectoryInfo(GetQueuePath()).GetFiles().Length == 0 )
        {
            _queue = PersistentQueue.WaitFor(GetQueuePath(), _lockTimeout);
        }

        // An InvalidOperationException from locking, serializing or enqueueing is swallowed, so
        // the notification is dropped without any trace.
        try {
            if (_protector.TryEnterReadLock(_lockTimeout))
            {
                var data = SerializeNotificationAdapter(value);
                try
                {
                    using (var session = _queue.OpenSession())
                    {
                        // The timestamp is set before enqueueing, so it moves even if Enqueue then
                        // throws.
                        _lastEnqueue = DateTime.Now;
                        session.Enqueue(data);
                        session.Flush();
                    }
                }
                finally
                {
                    if (_protector.IsReadLockHeld)
                    {
                        _protector.ExitReadLock();
                    }
                }
            }
        } catch(InvalidOperationException )
        {
        }
    }

    private static NotificationAdapter DeserializeNotificationAdapter(byte[] data)
    {
        string jsonString = string.Empty;
        using (var stream = new MemoryStream(data))
        {
            using (var reader = new BinaryReader(stream))
            {
                // ReadString expects the length-prefixed string that BinaryWriter.Write produces
                // in SerializeNotificationAdapter, so the two methods have to keep the same
                // format.
                jsonString = reader.ReadString();
            }
        }
        return JsonConvert.DeserializeObject<NotificationAdapter>(jsonString, new NotificationJsonConverter());
    }

    private static byte[] SerializeNotificationAdapter(NotificationAdapter value)
    {
        // The JSON goes through NotificationJsonConverter, and BinaryWriter then prefixes it with
        // its UTF-8 byte length.
        var jsonString = JsonConvert.SerializeObject(value, new NotificationJsonConverter());
        byte[] retValue;
        using (var stream = new MemoryStream())
        {
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(jsonString);
            }
            // ToArray is called after the writer has disposed the stream; MemoryStream.ToArray
            // still works on a closed stream.
            retValue = stream.ToArray();
        }
        return retValue;
    }

    public void Dispose()
    {
        Dispose(true);
    }

    protected void Dispose(bool disposing)
    {
        // Repeated calls do nothing; the first disposing call releases both the disk queue and the
        // lock.
        if (_disposed)
        {
            return;
        }
        if (disposing)
        {
            _queue.Dispose();
            _protector.Dispose();
        }
        _disposed = true;
    }
}
