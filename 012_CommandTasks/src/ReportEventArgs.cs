/*
 * Event arguments that carry one ReportEventRequest, set at construction and returned unchanged by
 * GetRequest.
 */
using System;
using RalleZa.Types.RD.Event;

public sealed class ReportEventArgs : EventArgs
{
    readonly ReportEventRequest _reportEventRequest;

    public ReportEventArgs(ReportEventRequest reportEventRequest)
    {
        _reportEventRequest = reportEventRequest;
    }

    public ReportEventRequest GetRequest()
    {
        return _reportEventRequest;
    }
}
