using System;
using System.Diagnostics;

namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// The handle of a process that UserSessionManager started; invalid when the start failed.
    /// </summary>
    public sealed class SafeProcessHandle : IDisposable
    {
        internal SafeProcessHandle(Process process)
        {
            Process = process;
        }

        internal Process Process { get; private set; }

        public bool IsInvalid => Process == null;

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            Process?.Dispose();
            Process = null;
        }
    }
}
