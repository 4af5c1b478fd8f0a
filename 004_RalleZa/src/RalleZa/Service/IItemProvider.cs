/*
 * Returns a single registry entry, filtered or unfiltered.
 */
namespace RalleZa.Service
{
    internal interface IItemProvider
    {
        RegistryEntryBase GetItems(
            bool includeAll);

        RegistryEntryBase GetAllItems();
    }
}
