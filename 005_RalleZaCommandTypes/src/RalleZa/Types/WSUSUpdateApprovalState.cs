namespace RalleZa.Types
{
    public enum WSUSUpdateApprovalState
    {
    }
}
