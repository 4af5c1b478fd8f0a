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
        string
            fn = string.Format(StringResolver.GetString(-3803481), addonType.Id);

        return Path.Combine(RuntimeSettings.StartPath, fn);
    }

    public string GetPackageFilePath(global::RalleZa.Types.Addons.AddonType addonType)
    {
        string
            fn = string.Format(StringResolver.GetString(-3803517), addonType.Id);

        return Path.Combine(RuntimeSettings.StartPath, fn);
    }
}
