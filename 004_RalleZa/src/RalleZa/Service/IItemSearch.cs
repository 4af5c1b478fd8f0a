/*
 * Finds registry entries with an xg filter, or lists all.
 */
namespace RalleZa.Service
{
    using System.Collections.Generic;

    internal interface IItemSearch
    {
        List<RegistryEntryBase> FindItems(
            xg filter);

        List<RegistryEntryBase> ListItems();
    }
}
