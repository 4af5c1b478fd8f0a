namespace RalleZa.Types
{
    /// <summary>
    /// What an approval lets the computers of a group do with an update; NotApproved takes the approval back.
    /// </summary>
    public enum WSUSUpdateApprovalAction
    {
        Install,
        Uninstall,
        NotApproved
    }
}
