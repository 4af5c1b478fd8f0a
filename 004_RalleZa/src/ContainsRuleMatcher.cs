/*
 * Matches a patch when its name contains the rule's Contains text, ignoring case; a blank name or
 * blank rule text never matches.
 */
using System;
using RalleZa.Types.Addons.OSPatch;

public sealed class ContainsRuleMatcher : RuleMatcherBase
{
    public bool HasMatchingEntry(Rule rule, PatchInfo patch)
    {
        return !string.IsNullOrWhiteSpace(patch.GetName())
            && !string.IsNullOrWhiteSpace(rule.Contains)
            && patch.GetName().IndexOf(rule.Contains, StringComparison.InvariantCultureIgnoreCase) >= 0;
    }
}
