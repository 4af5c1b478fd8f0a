/*
 * Carries the outcome of one patch approval check: the approval status, the rule that matched if
 * any, and whether that approval came about automatically by rule.
 */
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

public sealed class ApprovalResult
{
    private Rule _rule;
    private bool _byRule;
    private ApprovalStatus _status;

    public ApprovalResult()
    {
    }

    public Rule GetMatchedRule()
    {
        return _rule;
    }

    public void SetMatchedRule(Rule value)
    {
        _rule = value;
    }

    /// <summary>
    /// A result counts as rule-matched only when a non-null rule was set; status and the automatic
    /// flag are stored separately and may be set without a rule.
    /// </summary>
    public bool HasMatchedRule()
    {
        return GetMatchedRule() != null;
    }

    public bool GetIsAutomatic()
    {
        return _byRule;
    }

    public void SetIsAutomatic(bool value)
    {
        _byRule = value;
    }

    public ApprovalStatus GetStatus()
    {
        return _status;
    }

    public void SetStatus(ApprovalStatus value)
    {
        _status = value;
    }
}
