/*
 * Matches a patch rule when the update id contains the rule's Contains text, ignoring case. A
 * blank id or blank text never matches; for example, "kb50" matches "KB5012345".
 */
using System;
using RalleZa.Types.Addons.OSPatch;

public sealed class ContainsTextRuleMatcher : IPatchRuleEvaluator
{
  public ContainsTextRuleMatcher()
  {
  }

  public bool IsRuleMatch(Rule rule, WindowsUpdateFilter update)
  {
    return !string.IsNullOrWhiteSpace(update.GetUpdateId()) && !string.IsNullOrWhiteSpace(rule.Contains) && update.GetUpdateId().IndexOf(rule.Contains, StringComparison.InvariantCultureIgnoreCase) >= 0;
  }
}
