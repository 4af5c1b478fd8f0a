/*
 * Writes regular and audit event log entries with an EventLogEntryType, and exposes a source name.
 */
using System.Diagnostics;

public interface IEventLogWriter
{
    void WriteEntry(string source, string message, EventLogEntryType entryType);

    void WriteAuditEntry(string source, string message, EventLogEntryType entryType);

    string GetSource();
}
