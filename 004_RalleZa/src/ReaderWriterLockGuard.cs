using System;
using System.Threading;
using RalleZa.Types;

/// <summary>
/// The one lock that the registry reader, searcher, editor, importer and exporter share: any number
/// of readers or one writer. A read is refused at once while a writer holds the lock; a write waits
/// for the readers to leave, up to <see cref="WriteTimeout"/>. Each call names its caller (the tag)
/// for the trace. A caller exits on the thread it entered on.
/// </summary>
public sealed class ReaderWriterLockGuard : IDisposable
{
    private static readonly TimeSpan WriteTimeout = TimeSpan.FromSeconds(30);

    private readonly ReaderWriterLockSlim registryLock = new ReaderWriterLockSlim();

    public bool TryEnterRead(string tag)
    {
        if (registryLock.TryEnterReadLock(0))
        {
            return true;
        }

        TraceLog.Trace(tag, "Read access refused: a writer holds the registry.", true);
        return false;
    }

    public void ExitRead(string tag)
    {
        registryLock.ExitReadLock();
    }

    public bool TryEnterWrite(string tag)
    {
        if (registryLock.TryEnterWriteLock(WriteTimeout))
        {
            return true;
        }

        TraceLog.Trace(tag, "Write access timed out: the registry is in use.", true);
        return false;
    }

    public void ExitWrite(string tag)
    {
        registryLock.ExitWriteLock();
    }

    public void Dispose()
    {
        registryLock.Dispose();
    }
}
