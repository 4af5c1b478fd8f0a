using System.Collections.Generic;
using System.Linq;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

/// <summary>
/// Decides one update against the patch policies: the assigned policy's rules first, then the
/// global policy's, each rule tested by the matcher of its field. The first rule that matches
/// decides: Block rejects the update, any other action approves it. No matching rule leaves the
/// update not applicable.
/// </summary>
public sealed class PatchRulePolicyResolver : IOsPatchPolicyProvider
{
    private static readonly Dictionary<Rule.Types.Field, IPatchRuleEvaluator> Matchers = new Dictionary<Rule.Types.Field, IPatchRuleEvaluator>
    {
        { Rule.Types.Field.Severity, new OsPatchRuleMatcher3() },
        { Rule.Types.Field.DaysSinceRelease, new OsPatchRuleEvaluator2() },
        { Rule.Types.Field.Title, new ContainsTextRuleMatcher() },
        { Rule.Types.Field.Category, new PatchRuleMatcher() },
        { Rule.Types.Field.CveCodes, new OsPatchRuleMatcher2() },
        { Rule.Types.Field.CvssScore, new OsPatchRuleEvaluator() }
    };

    public ApprovalResult GetPatchPolicy(GlobalPolicy globalPolicy, Policy policy, WindowsUpdateFilter filter)
    {
        var result = new ApprovalResult();
        result.SetStatus(ApprovalStatus.NotApplicable);

        Rule rule = policy?.Rules.FirstOrDefault(r => IsMatch(r, filter));
        bool byAssignedPolicy = rule != null;
        rule = rule ?? globalPolicy?.Rules.FirstOrDefault(r => IsMatch(r, filter));
        if (rule == null)
        {
            return result;
        }

        result.SetMatchedRule(rule);
        result.SetIsAutomatic(byAssignedPolicy);
        result.SetStatus(rule.Action == Rule.Types.Action.Block ? ApprovalStatus.ApprovalRejected : ApprovalStatus.ApprovalPending);
        return result;
    }

    /// <summary>
    /// DoesntContain is the opposite of its field's Contains test.
    /// </summary>
    private static bool IsMatch(Rule rule, WindowsUpdateFilter filter)
    {
        if (!Matchers.TryGetValue(rule.Field, out IPatchRuleEvaluator matcher))
        {
            return false;
        }

        bool matched = matcher.IsRuleMatch(rule, filter);
        return rule.Operator == Rule.Types.Operator.DoesntContain ? !matched : matched;
    }
}
