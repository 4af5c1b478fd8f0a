/*
 * Decides whether a patch rule applies to a Windows update by pairing severities exactly: Critical
 * updates match only High rules, Important only Medium, and Moderate only Low. A rule set to Off
 * is traced and never matches, and an update of any other severity never matches.
 */
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;

public sealed class OsPatchRuleMatcher3 : IPatchRuleEvaluator
{
    public bool IsRuleMatch(Rule rule, WindowsUpdateFilter update)
    {
        if (rule.Severity == Rule.Types.Severity.Off)
        {
            TraceLog.Trace("PolicyCommerceApplicationCriteria", "Settings are empty for it to be applied (Severity = 0)", false);
            return false;
        }

        switch (update.GetSeverity())
        {
            case WUUpdateSeverity.Critical:
                return rule.Severity == Rule.Types.Severity.High;
            case WUUpdateSeverity.Important:
                return rule.Severity == Rule.Types.Severity.Medium;
            case WUUpdateSeverity.Moderate:
                return rule.Severity == Rule.Types.Severity.Low;
            default:
                return false;
        }
    }
}
