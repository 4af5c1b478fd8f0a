/*
 * Matches a Windows update against a rule by comparing the whole days since its release with the
 * rule's day threshold. Updates with no release date never match.
 */
using System;
using RalleZa.Types.Addons.OSPatch;

public sealed class OsPatchRuleEvaluator2 : IPatchRuleEvaluator
{
	public bool IsRuleMatch(Rule rule, WindowsUpdateFilter update)
	{
		if (!update.GetReleaseDate().HasValue)
		{
			return false;
		}

		// Today's UTC date has no time part, and the cast truncates. A release three days ago
		// gives 3, which matches GreaterThan 2 but not GreaterThan 3.
		int daysSinceRelease = (int)(DateTime.UtcNow.Date - update.GetReleaseDate().Value).TotalDays;
		switch (rule.Operator)
		{
			case Rule.Types.Operator.GreaterThan:
				return daysSinceRelease > rule.DaysSinceRelease;
			case Rule.Types.Operator.LessThan:
				return daysSinceRelease < rule.DaysSinceRelease;
			default:
				return false;
		}
	}
}
