using RalleZa.Types.Addons.RansomwareProtection;

internal sealed partial class RansomwareProtectionAddon
{
    /// <summary>
    /// The policy of the settings the server last sent (the settings file that ApplySettings
    /// saves); an empty policy while there is none.
    /// </summary>
    private Policy GetPolicy()
    {
        return LoadProtoFile<Policy>(new AddonPathResolver().GetAddonDisplayName(GetAddonType())) ?? new Policy();
    }
}
