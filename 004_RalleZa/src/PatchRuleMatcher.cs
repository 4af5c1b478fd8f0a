using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

public sealed class PatchRuleMatcher : IPatchRuleEvaluator
{
	public bool IsRuleMatch(Rule rule, WindowsUpdateFilter filter)
	{
		ExtendedUpdateCategory extendedCategory = rule.GetExtendedCategory();
		switch (extendedCategory)
		{
			case ExtendedUpdateCategory.Unclassified:
				TraceLog.Trace(StringResolver.GetString(-3808074), string.Format(StringResolver.GetString(-3808128), rule.Category), false);
				return false;
			case ExtendedUpdateCategory.Windows11:
				if ((int)filter.GetCategory() < 10 || (int)filter.GetCategory() > 14)
				{
					return false;
				}
				return true;
			default:
				return filter.GetCategory() == extendedCategory;
		}
	}
}
