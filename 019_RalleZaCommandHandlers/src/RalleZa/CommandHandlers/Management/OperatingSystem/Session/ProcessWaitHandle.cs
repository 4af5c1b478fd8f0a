using System;
using System.Threading;

namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// A wait handle that is signalled when the process of the given handle has ended (at once for
    /// an invalid handle).
    /// </summary>
    public sealed class ProcessWaitHandle : WaitHandle
    {
        private readonly ManualResetEvent exited = new ManualResetEvent(false);

        public ProcessWaitHandle(SafeProcessHandle handle)
        {
            SafeWaitHandle = exited.SafeWaitHandle;
            var process = handle?.Process;
            if (process == null)
            {
                exited.Set();
                return;
            }
            var waiter = new Thread(() =>
            {
                try
                {
                    process.WaitForExit();
                }
                catch (Exception)
                {
                    // A process that can no longer be waited for counts as ended.
                }
                exited.Set();
            });
            waiter.IsBackground = true;
            waiter.Start();
        }

        protected override void Dispose(bool explicitDisposing)
        {
            // The event owns the handle; the base class must not close it a second time.
            SafeWaitHandle = null;
            if (explicitDisposing)
            {
                exited.Dispose();
            }
            base.Dispose(explicitDisposing);
        }
    }
}
