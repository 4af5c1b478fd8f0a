using System;
using System.Diagnostics;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.SystemHandlers
{
    /// <summary>
    /// Closes an application: the arguments name its process (with or without ".exe"). Each of its
    /// processes is asked to close its main window and is ended when it has not exited after
    /// five seconds. An application that is not running is an error.
    /// </summary>
    public sealed class CloseApplicationHandler : BaseHandler
    {
        private const int CloseTimeoutMilliseconds = 5000;

        protected override void Handle(string arguments)
        {
            string name = (arguments ?? string.Empty).Trim();
            if (name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - 4);
            }

            Process[] processes = name.Length == 0 ? new Process[0] : Process.GetProcessesByName(name);
            if (processes.Length == 0)
            {
                throw new InvalidOperationException("No application named '" + arguments + "' is running.");
            }

            foreach (Process process in processes)
            {
                using (process)
                {
                    if (process.CloseMainWindow() && process.WaitForExit(CloseTimeoutMilliseconds))
                    {
                        continue;
                    }

                    if (!process.HasExited)
                    {
                        TraceLog.Trace(nameof(CloseApplicationHandler), "Ending process " + process.Id + " (" + name + ").", false);
                        process.Kill();
                    }
                }
            }
        }
    }
}
