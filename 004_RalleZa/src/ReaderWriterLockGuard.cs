using System;
using System.Threading;
using RalleZa.Types;

/// <summary>
/// The one lock that the registry reader, searcher, editor, importer and exporter share: any number
/// of readers or one writer. A read is refused at once while a writer holds the lock; a write waits
/// for the readers to leave, up to <see cref="WriteTimeout"/>. Each call names its caller (the tag)
/// for the trace. Enter and exit need not run on the same thread.
/// </summary>
public sealed class ReaderWriterLockGuard
{
    private static readonly TimeSpan WriteTimeout = TimeSpan.FromSeconds(30);

    private readonly object sync = new object();
    private int readers;
    private bool writing;

    public bool TryEnterRead(string tag)
    {
        lock (sync)
        {
            if (writing)
            {
                TraceLog.Trace(tag, "Read access refused: a writer holds the registry.", true);
                return false;
            }

            readers++;
            return true;
        }
    }

    public void ExitRead(string tag)
    {
        lock (sync)
        {
            readers--;
            Monitor.PulseAll(sync);
        }
    }

    public bool TryEnterWrite(string tag)
    {
        var deadline = DateTime.UtcNow + WriteTimeout;
        lock (sync)
        {
            while (writing || readers > 0)
            {
                var left = deadline - DateTime.UtcNow;
                if (left <= TimeSpan.Zero || !Monitor.Wait(sync, left))
                {
                    TraceLog.Trace(tag, "Write access timed out: the registry is in use.", true);
                    return false;
                }
            }

            writing = true;
            return true;
        }
    }

    public void ExitWrite(string tag)
    {
        lock (sync)
        {
            writing = false;
            Monitor.PulseAll(sync);
        }
    }
}
