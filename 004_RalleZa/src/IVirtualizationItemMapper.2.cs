/*
 * Resolves the IDeviceOperationRunner for a VirtualizationItemType.
 */
using RalleZa.Types;

internal interface IVirtualizationItemMapper
{
    IDeviceOperationRunner ResolveManager(VirtualizationItemType itemType);
}
