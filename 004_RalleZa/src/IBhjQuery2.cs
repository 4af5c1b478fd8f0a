/*
 * Same shape as IBhjQuery: a flag-and-count filtered list, or the full NamedOperationBase list.
 */
using System.Collections.Generic;

internal interface IBhjQuery2
{
    List<NamedOperationBase> GetItems(bool includeAll, int count);

    List<NamedOperationBase> GetAllItems();
}
