namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// What approved an update: the assigned policy, one of its rules, or the global policy
    /// (GlobalApproval and GlobalRule are one value).
    /// </summary>
    public enum ApprovalType
    {
        Policy = 0,
        Rule = 1,
        GlobalApproval = 2,
        GlobalRule = GlobalApproval
    }
}
