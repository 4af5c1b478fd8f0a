/*
 * Sends report events asynchronously and disconnects synchronously.
 */
namespace RalleZa.Service.Http.EventReporter
{
    using RalleZa.Types.RD.Event;

    using System.Threading.Tasks;

    public interface IReportEventClient
    {
        Task SendReportEvent(
            ReportEventRequest request);

        void Disconnect();
    }
}
