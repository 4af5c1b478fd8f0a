/*
 * Renders a patch rule as bracketed text of field, condition and action. For example, a Title rule
 * with Contains "Preview" and the action Allow renders as "[Title contains Preview allow]".
 */
using RalleZa.Types.Addons.OSPatch;

internal sealed class OSPatchRuleFormatter
{
  public OSPatchRuleFormatter()
  {
  }

  public static string FormatRule(Rule rule)
  {
    // A null rule yields a fixed placeholder text instead of throwing.
    if (rule == null)
      return "invalid Rule object";
    return string.Format("[{0} {1} {2}]", (object) rule.Field, (object) OSPatchRuleFormatter.TranslateRuleContains(rule), (object) OSPatchRuleFormatter.TranslateRuleAction(rule.Action));
  }

  private static string TranslateRuleAction(Rule.Types.Action action)
  {
    switch (action)
    {
      case Rule.Types.Action.Allow:
        return "allow";
      case Rule.Types.Action.RequireDownload:
        return "require download";
      case Rule.Types.Action.RequireReboot:
        return "require reboot";
      // Any action other than the three named ones, including values outside the enum, reads as
      // "block".
      default:
        return "block";
    }
  }

  private static string TranslateRuleContains(Rule rule)
  {
    switch (rule.Field)
    {
      case Rule.Types.Field.Severity:
        return rule.Severity.ToString();
      case Rule.Types.Field.DaysSinceRelease:
        // GreaterThan is rendered as "less than N days ago" and every other operator as "more
        // than". For example, GreaterThan with 30 gives "less than 30 days ago".
        if (rule.Operator == Rule.Types.Operator.GreaterThan)
          return string.Format("less than {0} days ago", (object) rule.DaysSinceRelease);
        return string.Format("more than {0} days ago", (object) rule.DaysSinceRelease);
      case Rule.Types.Field.Title:
        if (rule.Operator == Rule.Types.Operator.DoesntContain)
          return "does not contain " + rule.Contains;
        return "contains " + rule.Contains;
      case Rule.Types.Field.Category:
        return UpdateCategoryNames.GetCategoryName(rule.GetExtendedCategory());
      // A field without its own case falls back to the raw Contains text.
      default:
        return rule.Contains;
    }
  }
}
