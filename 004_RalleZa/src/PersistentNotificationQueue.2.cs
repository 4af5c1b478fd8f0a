using System;
using System.IO;
using System.Linq;
using System.Threading;
using DiskQueue;
using RalleZa.Service.Notifications;
using RalleZa.Types;
using Newtonsoft.Json;

public sealed class PersistentNotificationQueue : IValueHolder2<NotificationAdapter>, IDisposable
{
    private IPersistentQueue persistentQueue;
    private bool disposed;
    private DateTime lastUpdated;
    private readonly TimeSpan lockWaitTimeout = TimeSpan.FromSeconds(60);
    private readonly TimeSpan queueTrimInterval = TimeSpan.FromMinutes(30);
    private readonly ReaderWriterLockSlim queueLock = new ReaderWriterLockSlim();

    private readonly string persistentStoragePath;

    /// <summary>
    /// The trim interval comes from the caller and replaces the 60-second default lock timeout's
    /// sibling field default of 30 minutes.
    /// </summary>
    public PersistentNotificationQueue(IPersistentQueue pq, string path, TimeSpan lastTrim)
    {
        persistentStoragePath = path;
        persistentQueue = pq;
        queueTrimInterval = lastTrim;
    }

    public string GetQueuePath() => persistentStoragePath;

    /// <summary>
    /// Trim only when nothing was enqueued for longer than the trim interval, the queue holds no
    /// items and some file in the queue folder still holds data; an empty or missing folder never
    /// triggers a reset.
    /// </summary>
    private bool ShouldTrim() =>
        DateTime.Now.Subtract(lastUpdated) > queueTrimInterval &&
        persistentQueue.EstimatedCountOfItemsInQueue == 0 &&
        Directory.Exists(GetQueuePath()) && new DirectoryInfo(GetQueuePath()).GetFiles().Any(e => e.Length > 0);

    public bool ResetQueue()
    {
        var result = false;
        // If the write lock is not won within 60 seconds the reset is skipped and false is
        // returned.
        if (ShouldTrim() && queueLock.TryEnterWriteLock(lockWaitTimeout))
        {
            try
            {
                // The queue is disposed before its folder is deleted, so its files are closed when
                // Directory.Delete runs.
                persistentQueue.Internals.TrimTransactionLogOnDispose = true;
                persistentQueue.Dispose();
                Directory.Delete(GetQueuePath(), true);
                // A fresh queue is opened at the same path; any items left in the old folder are
                // lost with it.
                persistentQueue = PersistentQueue.WaitFor(GetQueuePath(), lockWaitTimeout);
                lastUpdated = DateTime.Now;
                result = true;
            }
            catch (Exception exception)
            {
                TraceLog.Trace(MonitorStringManager.TitlesConstants.PersistentNotificationQueue,
                    string.Format(MonitorStringManager.ExceptionConstants.UnknownExceptionOccured, exception.Message));
            }
            finally
            {
                // The flag check keeps ExitWriteLock from throwing when the lock is not held.
                if (queueLock.IsWriteLockHeld)
                {
                    queueLock.ExitWriteLock();
                }
            }
        }

        return result;
    }

    public NotificationAdapter GetValue()
    {
        byte[] result = null;
        // Sessions are opened under the read lock, so several readers may run together but never
        // alongside a reset.
        if (queueLock.TryEnterReadLock(lockWaitTimeout))
        {
            try
            {
                using (var session = persistentQueue.OpenSession())
                {
                    if ((result = session.Dequeue()) != null)
                    {
                        session.Flush();
                    }
                }
            }
            finally
            {
                if (queueLock.IsReadLockHeld)
                {
                    queueLock.ExitReadLock();
                }
            }
        }

        // An empty queue is the moment a trim is attempted; it also runs when the read lock timed
        // out.
        if (result == null)
        {
            ResetQueue();
            return null;
        }
        return BytesToRequest(result);
    }

    public void SetValue(NotificationAdapter request)
    {
        // A reset may delete the folder, so the queue is reopened below when the folder is missing
        // or holds no files.
        ResetQueue();
        if (!Directory.Exists(GetQueuePath()) || new DirectoryInfo(GetQueuePath()).GetFiles().Length == 0)
        {
            persistentQueue = PersistentQueue.WaitFor(GetQueuePath(), lockWaitTimeout);
        }
        try
        {
            if (queueLock.TryEnterReadLock(lockWaitTimeout))
            {
                var bytes = RequestToBytes(request);
                try
                {
                    using (var session = persistentQueue.OpenSession())
                    {
                        lastUpdated = DateTime.Now;
                        session.Enqueue(bytes);
                        session.Flush();
                    }
                }
                finally
                {
                    if (queueLock.IsReadLockHeld)
                    {
                        queueLock.ExitReadLock();
                    }
                }
            }
        }
        catch (InvalidOperationException)
        {
        }

    }

    /// <summary>
    /// Reads the length-prefixed string written by BinaryWriter.Write in RequestToBytes; both sides
    /// must keep that format.
    /// </summary>
    private static NotificationAdapter BytesToRequest(byte[] data)
    {
        string json;
        using (var ms = new MemoryStream(data))
        {
            using (var br = new BinaryReader(ms))
            {
                json = br.ReadString();
            }
        }

        return JsonConvert.DeserializeObject<NotificationAdapter>(json, new NotificationParametersConverter());
    }

    private static byte[] RequestToBytes(NotificationAdapter notificationAdapter)
    {
        var json = JsonConvert.SerializeObject(notificationAdapter, new NotificationParametersConverter());
        byte[] result;
        using (var ms = new MemoryStream())
        {
            using (var bw = new BinaryWriter(ms))
            {
                bw.Write(json);
            }

            result = ms.ToArray();
        }

        return result;
    }
    public void Dispose()
    {
        Dispose5(true);
    }

    /// <summary>
    /// Repeat calls return at once; the lock and queue are disposed only once.
    /// </summary>
    protected void Dispose5(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        if (disposing)
        {
            persistentQueue.Dispose();
            queueLock.Dispose();
        }

        disposed = true;
    }
}
