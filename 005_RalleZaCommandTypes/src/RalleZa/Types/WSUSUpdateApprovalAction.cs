namespace RalleZa.Types
{
    public enum WSUSUpdateApprovalAction
    {
    }
}
