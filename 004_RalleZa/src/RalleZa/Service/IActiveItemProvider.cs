/*
 * Returns registry entries, either active ones or all of them.
 */
namespace RalleZa.Service
{
    using System.Collections.Generic;

    internal interface IActiveItemProvider
    {
        List<RegistryEntryBase> GetActiveItems(
            bool includeAll);

        List<RegistryEntryBase> ListAllItems();
    }
}
