/*
 * Gives the display name and the description for each addon type.
 */
namespace RalleZa.Service
{
    using RalleZa.Types.Addons;

    internal interface IAddonLabels
    {
        string GetAddonDisplayName(
            AddonType addonType);

        string GetAddonDescription(
            AddonType addonType);
    }
}
