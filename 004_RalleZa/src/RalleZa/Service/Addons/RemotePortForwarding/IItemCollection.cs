/*
 * Holds runnable items: add one or a list, then flush or reset.
 */
namespace RalleZa.Service.Addons.RemotePortForwarding
{
    using System.Collections;
    using System.Collections.Generic;

    internal interface IItemCollection
    {
        void Flush();

        void Add(
            IRunnableItem item);

        /// <summary>
        /// Takes IList, so the List from IRunnableItemFactory fits directly.
        /// </summary>
        void AddRange(
            IList<IRunnableItem> items);

        void Reset();
    }
}
