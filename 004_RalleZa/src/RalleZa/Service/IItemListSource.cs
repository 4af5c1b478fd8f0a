/*
 * Returns registry entries as a list, or paged by page size.
 */
namespace RalleZa.Service
{
    using System.Collections.Generic;

    internal interface IItemListSource
    {
        /// <summary>
        /// The page size is given as a plain int.
        /// </summary>
        List<RegistryEntryBase> GetPagedItems(
            bool includeAll,
            int pageSize);

        List<RegistryEntryBase> ListItems();
    }
}
