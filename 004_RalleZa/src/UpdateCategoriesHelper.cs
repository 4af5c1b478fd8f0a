using System;
using System.Linq;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

/// <summary>
/// Maps Windows Update's classification of an update (its category's name, as "Security Updates")
/// onto the categories a Category rule can name.
/// </summary>
internal static class UpdateCategoriesHelper
{
    /// <summary>
    /// The category whose name is the classification's without spaces (any case); a Windows 11
    /// category is Windows11; anything else, and a missing category, is Unclassified. The severity
    /// does not change the category.
    /// </summary>
    public static ExtendedUpdateCategory ConvertToExtendedUpdateCategory(string category, string severity)
    {
        if (string.IsNullOrWhiteSpace(category))
        {
            return ExtendedUpdateCategory.Unclassified;
        }

        string name = new string(category.Where(c => !char.IsWhiteSpace(c)).ToArray());
        if (name.StartsWith("Windows11", StringComparison.OrdinalIgnoreCase))
        {
            return ExtendedUpdateCategory.Windows11;
        }

        return Enum.GetNames(typeof(ExtendedUpdateCategory)).Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))
            ? (ExtendedUpdateCategory)Enum.Parse(typeof(ExtendedUpdateCategory), name, true)
            : ExtendedUpdateCategory.Unclassified;
    }
}
