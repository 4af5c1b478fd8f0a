/*
 * Maps each Windows update category to its display text through StringResolver, using one fixed
 * resolver id per listed category.
 */
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

internal static class UpdateCategoryNames
{
	public static string GetCategoryName(ExtendedUpdateCategory category)
	{
		switch (category)
		{
			case ExtendedUpdateCategory.CriticalUpdates:
				return StringResolver.GetString(-3815107);
			case ExtendedUpdateCategory.DefinitionUpdates:
				return StringResolver.GetString(-3815130);
			case ExtendedUpdateCategory.Drivers:
				return StringResolver.GetString(-3815153);
			case ExtendedUpdateCategory.FeaturePacks:
				return StringResolver.GetString(-3815054);
			case ExtendedUpdateCategory.SecurityUpdates:
				return StringResolver.GetString(-3815066);
			case ExtendedUpdateCategory.ServicePacks:
				return StringResolver.GetString(-3815086);
			case ExtendedUpdateCategory.Tools:
				return StringResolver.GetString(-3815098);
			case ExtendedUpdateCategory.UpdateRollups:
				return StringResolver.GetString(-3814992);
			case ExtendedUpdateCategory.Updates:
				return StringResolver.GetString(-3815006);
			case ExtendedUpdateCategory.Guidance:
				return StringResolver.GetString(-3815031);
			case ExtendedUpdateCategory.DeveloperKits:
				return StringResolver.GetString(-3814929);
			case ExtendedUpdateCategory.Connectors:
				return StringResolver.GetString(-3814964);
			case ExtendedUpdateCategory.Applications:
				return StringResolver.GetString(-3815390);
			case ExtendedUpdateCategory.Upgrades:
				return StringResolver.GetString(-3815411);
			// Any category without a case, including values outside the enum, gets an empty string
			// rather than an exception.
			default:
				return string.Empty;
		}
	}
}
