using System.Globalization;
using System.Resources;

namespace RalleZa.Resources.Controls;

/// <summary>
/// The controls' label texts ("RalleZa.Resources.Controls.Label" resources), in the current UI
/// culture.
/// </summary>
internal static class Label
{
    private static ResourceManager resourceManager;

    internal static string AnErrorOccured => GetResourceManager().GetString("AnErrorOccured", CultureInfo.CurrentUICulture);

    private static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager("RalleZa.Resources.Controls.Label", typeof(Label).Assembly);
        }
        return resourceManager;
    }
}
