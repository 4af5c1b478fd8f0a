namespace RalleZa.Types.RD.Event.Data
{
    /// <summary>
    /// The data of one kind of audit event.
    /// </summary>
    public interface IReportEventData
    {
    }
}
