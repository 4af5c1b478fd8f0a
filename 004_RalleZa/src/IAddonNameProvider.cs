/*
 * Maps an addon type to its display name and to its package file path.
 */
using RalleZa.Types.Addons;

internal interface IAddonNameProvider
{
    string GetAddonDisplayName(AddonType addonType);

    string GetPackageFilePath(AddonType addonType);
}
