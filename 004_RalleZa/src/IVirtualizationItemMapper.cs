/// <summary>
/// Maps a virtualization item type to its bko descriptor.
/// </summary>
internal interface IVirtualizationItemMapper
{
    bko GetItemDescriptor(
        RalleZa.Types.VirtualizationItemType itemType);
}
