/*
 * Returns NamedOperationBase lists, either filtered by a boolean flag or unfiltered.
 */
using System.Collections.Generic;

internal interface IListSource
{
    List<NamedOperationBase> GetItems(bool includeAll);

    List<NamedOperationBase> GetAllItems();
}
