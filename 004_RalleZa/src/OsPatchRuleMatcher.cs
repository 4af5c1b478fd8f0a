/*
 * A rule matches when the update title contains the rule's Contains text, ignoring case; a blank
 * title or blank rule text never matches.
 */
using System;
using RalleZa.Types.Addons.OSPatch;

public sealed class OsPatchRuleMatcher : IPatchRuleEvaluator
{

    public bool IsRuleMatch(Rule rule, WindowsUpdateFilter update)
    {
        return (!string.IsNullOrWhiteSpace(update.GetTitle()) && 
            !string.IsNullOrWhiteSpace(rule.Contains) &&
            update.GetTitle().IndexOf(rule.Contains, StringComparison.InvariantCultureIgnoreCase) >= 0);
    }
}
