using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Holds the pending task that loads VMware host contexts.
/// </summary>
internal sealed class ItemsTaskHolder
{
    /// <summary>
    /// This stays null until SetItems is called, so callers must handle a null task.
    /// </summary>
    private Task<List<VMwareHostContext>> _items;

    public Task<List<VMwareHostContext>> GetItems()
    {
        return _items;
    }

    public void SetItems(Task<List<VMwareHostContext>> items)
    {
        _items = items;
    }
}
