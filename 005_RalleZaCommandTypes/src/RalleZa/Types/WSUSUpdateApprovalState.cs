namespace RalleZa.Types
{
    public enum WSUSUpdateApprovalState
    {
        NotApproved,
        Approved,
        Declined
    }
}
