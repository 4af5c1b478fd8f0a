using System.Globalization;

/// <summary>
/// The helper's texts, from the same "PCMonitorTask.Resources" table and culture as the images of
/// <see cref="Resources2"/>.
/// </summary>
internal static class Resources
{
    internal static string Menu_MakeRequest => GetString("Menu_MakeRequest");

    internal static string Menu_RemoteControlDisable => GetString("Menu_RemoteControlDisable");

    internal static string Menu_RemoteControlEnable => GetString("Menu_RemoteControlEnable");

    /// <summary>A format: {0} the support phone number, {1} a line break.</summary>
    internal static string SupportContactName => GetString("SupportContactName");

    /// <summary>A format: {0} the support e-mail address, {1} a line break.</summary>
    internal static string SupportEmailAddress => GetString("SupportEmailAddress");

    internal static string TrayIconText1 => GetString("TrayIconText1");

    private static string GetString(string name)
    {
        CultureInfo culture = Resources2.GetResourceCulture();
        return Resources2.GetResourceManager().GetString(name, culture);
    }
}
