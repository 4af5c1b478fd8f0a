/*
 * Matches a patch rule against a Windows Update filter's size limit by parsing the rule's Contains
 * text as a decimal.
 */
using global::RalleZa.Types.Addons.OSPatch;

public sealed class OsPatchRuleEvaluator : IPatchRuleEvaluator
{
    public OsPatchRuleEvaluator()
    {
    }

    public bool IsRuleMatch(Rule rule, WindowsUpdateFilter filter)
    {
        // An unparsable value or a missing limit gives false; for example, Contains "100" with a
        // limit of 150 matches GreaterThan but not LessThan.
        if (!decimal.TryParse(
                rule.Contains,
                out decimal ruleValue)
            || !filter.GetSizeLimit().HasValue)
        {
            return false;
        }

        switch (rule.Operator)
        {
            case Rule.Types.Operator.GreaterThan:
                return filter.GetSizeLimit().Value > ruleValue;
            case Rule.Types.Operator.LessThan:
                return filter.GetSizeLimit().Value < ruleValue;

            default:
                return false;
        }
    }
}
