using System.IO;

using global::RalleZa.Service.Configuration;
using global::RalleZa.Types.Addons;

internal sealed class AddonPathResolver : IAddonNameProvider
{
    public AddonPathResolver()
    {
    }

    /// <summary>
    /// The file name is built from a resource format and the add-on id, and placed under the start
    /// path.
    /// </summary>
    public string GetAddonDisplayName(global::RalleZa.Types.Addons.AddonType addonType)
    {
        return Path.Combine(RuntimeSettings.StartPath, FileName(StringResolver.GetString(-3803481), addonType));
    }

    public string GetPackageFilePath(global::RalleZa.Types.Addons.AddonType addonType)
    {
        return Path.Combine(RuntimeSettings.StartPath, FileName(StringResolver.GetString(-3803517), addonType));
    }

    /// <summary>
    /// The format names the add-on by its id; a format without a place for it (the hidden
    /// strings' placeholders) gets the id appended, as the events file's prefix does, so each
    /// add-on keeps files of its own.
    /// </summary>
    private static string FileName(string format, global::RalleZa.Types.Addons.AddonType addonType)
    {
        return format.Contains("{0}") ? string.Format(format, addonType.Id) : format + addonType.Id;
    }
}
