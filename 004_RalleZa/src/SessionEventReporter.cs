/*
 * Reports logon and logoff audit events for a session through an IAsyncEventReporter. Both build
 * one ReportEventRequest, whose audit payload, log type and duration depend on whether the session
 * started or ended.
 */
using global::System;
using global::RalleZa.Types;
using global::RalleZa.Types.RD.Event;
using global::RalleZa.Types.RD.Event.Data;

internal static class SessionEventReporter
{
    public static void ReportSessionStart(global::IAsyncEventReporter reporter, string sessionId, string clientInformation)
    {
        ReportSession(reporter, sessionId, clientInformation, true, default(TimeSpan?));
    }

    public static void ReportSessionEnd(global::IAsyncEventReporter reporter, string sessionId, string clientInformation, DateTime sessionStart)
    {
        // The duration is local now minus sessionStart, so sessionStart has to be in local time. A
        // start at 10:00 and an end at 10:45 give 45 minutes.
        ReportSession(reporter, sessionId, clientInformation, false, (DateTime.Now.Subtract(sessionStart) as TimeSpan?));
    }

    /// <summary>
    /// Both event kinds use the INFORMATION event type and an empty error message. Any exception
    /// thrown while building or submitting the request is swallowed, so the caller's session code
    /// never sees a reporting failure.
    /// </summary>
    private static void ReportSession(global::IAsyncEventReporter reporter, string sessionId, string clientInformation, bool isStart, TimeSpan? duration)
    {
        try
        {
            reporter.ReportEventAsync(new ReportEventRequest
            {
                AuditLog = ((!isStart) ? ((IReportEventData)new EndSession
                {
                    // The zero fallback applies only when no duration is passed; ReportSessionEnd
                    // always passes one.
                    Duration = duration ?? TimeSpan.Zero
                }) : new StartSession
                {
                    EstablishedTime = DateTime.Now,
                    RequestTime = DateTime.Now
                }),
                SessionIdentifier = sessionId,
                EventOccured = DateTime.UtcNow,
                ErrorMessage = string.Empty,
                EventTypeId = AuditEventType.INFORMATION.Id,
                LogType = ((!isStart) ? ReportEventType.LOGOFF : ReportEventType.LOGON),
                ClientInformation = clientInformation
            });
        }
        catch
        {
        }
    }
}
