/*
 * Builds the settings file path by joining the runtime start path with a resolved file name.
 */
using System.IO;

using RalleZa.Service.Configuration;

internal static class RuntimeSettingsPaths
{
    public static string GetSettingsFilePath()
    {
        return Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3882959));
    }
}
