/*
 * Compares a patch fact value against a rule threshold parsed from the rule's Contains text.
 */
using RalleZa.Types.Addons.OSPatch;
using static RalleZa.Types.Addons.OSPatch.Rule.Types;

public sealed class OsPatchRuleEvaluator : RuleMatcherBase {
    public bool HasMatchingEntry(Rule rule, PatchInfo property) {
        // An unparsable threshold or a missing fact yields false. For example, Contains "10.5"
        // with fact 10.2 under WhenVersionLessThan gives true.
        if (!decimal.TryParse(rule.Contains, out decimal expectedValue) ||
            !property.GetFactValue().HasValue)
            return false;

        switch (rule.Operator) {
            case Operator.WhenVersionLessThan:
                return property.GetFactValue().Value < expectedValue;
            case Operator.WhenVersionGreaterThan:
                return property.GetFactValue().Value > expectedValue;
            default: return false;
        }
    }
}
