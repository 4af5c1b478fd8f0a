/*
 * Lists NamedOperationBase items for an AutomaticUpdateMode, or all items.
 */
using System.Collections.Generic;

internal interface IItemSource
{
    List<NamedOperationBase> GetItems(AutomaticUpdateMode mode);

    List<NamedOperationBase> GetAllItems();
}
