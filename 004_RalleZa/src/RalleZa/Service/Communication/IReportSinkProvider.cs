/*
 * Supplies the ConnectorClient used to send reports.
 */
namespace RalleZa.Service.Communication
{
    using RalleZa.Types;

    internal interface IReportSinkProvider
    {
        ConnectorClient GetReportSink();
    }
}
