/*
 * Writes information, error and warning entries to a Windows event log under a given source, and
 * registers the source in that log when it does not exist yet. Every member swallows its
 * exceptions, so if setup fails, log stays null and each Add method does nothing.
 */
using System;
using System.Diagnostics;

namespace ELLEDEX.Framework.Utils.Log
{
    public sealed class WindowsLog : IDisposable
    {
        EventLog log;

        public WindowsLog(string logName, string source)
        {
            try
            {
                // Checking for and registering sources needs sufficient rights. A failure here
                // lands in the empty catch and leaves log null.
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, logName);
                }

                // "." names the local machine.
                log = new EventLog(logName, ".", source);
            }
            catch { }
        }

        public void AddInformation(string message)
        {
            try
            { log.WriteEntry(message, EventLogEntryType.Information); }
            catch { }
        }
        public void AddError(string message)
        {
            try
            { log.WriteEntry(message, EventLogEntryType.Error); }
            catch { }
        }

        public void AddWarning(string message)
        {
            try
            { log.WriteEntry(message, EventLogEntryType.Warning); }
            catch { }
        }
        public void Dispose()
        {
            try
            {
                // The null check lets Dispose run whether or not setup succeeded.
                if (log != null)
                    log.Dispose();
            }
            catch { }
        }
    }
}
