/*
 * Collection of PickListItem options in which Add rejects a null item, an Id of zero or less, and
 * an Id already present, each with a plain Exception. FindListItemWithId does a locked linear scan
 * that returns the first match or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalleZa.Client
{
    public sealed class PickListItems : IEnumerable
    {
        private List<PickListItem> list = new List<PickListItem>();

        public PickListItem this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public PickListItems()
        {

        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public void Add(PickListItem item)
        {
            this.Check(item);
            lock (list)
            {
                list.Add(item);
            }
        }

        public void Remove(PickListItem item)
        {
            lock (list)
            {
                list.Remove(item);
            }
        }

        public void Clear()
        {
            lock (list)
            {
                // TrimExcess after Clear releases the capacity of the backing array.
                list.Clear();
                list.TrimExcess();
            }
        }

        /// <summary>
        /// Example: with ids 1, 2 and 4 added, FindListItemWithId(4) returns the third item and
        /// FindListItemWithId(3) returns null.
        /// </summary>
        public PickListItem FindListItemWithId(Int32 itemId)
        {
            lock (this.list)
            {
                foreach (PickListItem item in this.list)
                {
                    if (item.Id == itemId) return item;
                }
            }

            return null;
        }

        private void Check(PickListItem item)
        {
            if (item == null) throw new Exception("Invalid list item");

            Int32 itemId = 0;

            if (item.Id <= 0)
            {
                throw new Exception("Invalid list item Id, it must be greater than zero");
            }
            else
            {
                itemId = item.Id;
            }

            lock (list)
            {
                // Since ids must be unique, a match here means the new item would duplicate one
                // already present, for example adding id 2 when ids 1 and 2 exist.
                foreach (PickListItem i in list)
                {
                    if (i.Id == itemId)
                    {
                        throw new Exception("A list item with the same Id already exist");
                    }
                }
            }
        }

        /// <summary>
        /// The enumerator is handed out without the lock, and List throws InvalidOperationException
        /// if it changes during enumeration.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }//eof GetEnumerator

    }//eoc PickListItems
}
