/*
 * Queue of report event requests: add, read all, and clear.
 */
namespace RalleZa.Service.Http.EventReporter
{
    using RalleZa.Types.RD.Event;
    using System.Collections.Generic;

    public interface IReportEventQueue
    {
        void AddReportEvent(
            ReportEventRequest request);

        /// <summary>
        /// A caller can send these through IReportEventClient and then call Clear.
        /// </summary>
        IEnumerable<ReportEventRequest> GetReportEvents();

        void Clear();

    }
}
