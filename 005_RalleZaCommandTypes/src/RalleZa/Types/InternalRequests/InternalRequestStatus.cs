namespace RalleZa.Types.InternalRequests
{
    public enum InternalRequestStatus
    {
        Abandoned,
        Completed,
    }
}
