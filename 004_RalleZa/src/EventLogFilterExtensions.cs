using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using RalleZa.Types;

internal static class EventLogFilterExtensions
{
    /// <summary>
    /// The filter's test for an entry of a log that is read through the event log service: the
    /// record's level gives its type (critical and error are errors, audits come from its
    /// keywords), and a record whose text cannot be formatted has no message.
    /// </summary>
    public static bool Matches(this EventLogFilter filter, EventRecord record)
    {
        const long AuditFailure = 0x10000000000000L;
        const long AuditSuccess = 0x20000000000000L;
        long keywords = record.Keywords ?? 0;
        EventLogEntryType type = (keywords & AuditFailure) != 0 ? EventLogEntryType.FailureAudit
            : (keywords & AuditSuccess) != 0 ? EventLogEntryType.SuccessAudit
            : ToEntryType(record.Level);
        string message;
        try
        {
            message = record.FormatDescription();
        }
        catch (EventLogException)
        {
            message = null;
        }
        return filter.Matches(record.LogName, type, message);
    }

    /// <summary>
    /// The entry type of a record's level: critical (1) and error (2) are errors, warning (3) a
    /// warning, and any other level information.
    /// </summary>
    public static EventLogEntryType ToEntryType(byte? level)
    {
        switch (level)
        {
            case 1:
            case 2:
                return EventLogEntryType.Error;
            case 3:
                return EventLogEntryType.Warning;
            default:
                return EventLogEntryType.Information;
        }
    }
}
