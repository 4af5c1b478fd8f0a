/*
 * Lists registry entries for an se source, or all entries.
 */
namespace RalleZa.Service
{
    using System.Collections.Generic;

    internal interface IItemLister
    {
        List<RegistryEntryBase> GetItemsFor(
            se source);

        List<RegistryEntryBase> ListAll();
    }
}
