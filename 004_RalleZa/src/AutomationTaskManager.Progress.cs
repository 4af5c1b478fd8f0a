using System;
using System.Threading;
using System.Timers;
using RalleZa.Types;

public sealed partial class AutomationTaskManager
{
    /// <summary>
    /// How many times in a row one progress item is offered to the server before it is dropped.
    /// </summary>
    private const int MaximumSendAttempts = 3;

    /// <summary>
    /// 1 while a tick is sending; a tick that starts meanwhile (a script thread may start the timer
    /// again) leaves the queue to it.
    /// </summary>
    private int sending;

    /// <summary>
    /// Sends the queued progress items in the order the scripts queued them, oldest first. An item
    /// leaves the queue once the server answered it; a send that throws or gets no answer is tried
    /// again on the next tick, and after MaximumSendAttempts failures in a row the item is dropped
    /// so that the items behind it still go out. The timer stops while the queue is empty.
    /// </summary>
    private void OnTimerElapsed(object sender, ElapsedEventArgs e)
    {
        if (Interlocked.CompareExchange(ref sending, 1, 0) != 0)
        {
            return;
        }

        try
        {
            while (!stopping)
            {
                AutomationTaskProgress progress;
                lock (progressLock)
                {
                    if (pendingProgress.Count == 0)
                    {
                        progressTimer.Stop();
                        return;
                    }

                    progress = pendingProgress[0];
                }

                AutomationSetTaskProgressResponse response = null;
                try
                {
                    response = progressSender(progress);
                }
                catch (Exception ex)
                {
                    WriteTrace(string.Format("[{0}] <{1}> Sending the progress failed: {2}", progress.TaskSerial, progress.ScriptUUID, ex));
                }

                if (response == null && ++retryCount < MaximumSendAttempts)
                {
                    // Left at the head of the queue for the next tick.
                    return;
                }

                if (response == null)
                {
                    WriteTrace(string.Format("[{0}] <{1}> The progress is dropped after {2} failed sends.", progress.TaskSerial, progress.ScriptUUID, retryCount));
                }

                retryCount = 0;
                lock (progressLock)
                {
                    // CancelTask may have removed it meanwhile.
                    pendingProgress.Remove(progress);
                }
            }
        }
        finally
        {
            Interlocked.Exchange(ref sending, 0);
        }
    }
}
