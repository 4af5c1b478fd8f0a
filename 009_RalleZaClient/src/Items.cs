/*
 * Ordered collection of Item objects owned by one Group. Add passes each item through Check, which
 * rejects null items and page or command ids that are zero, negative or already in use, each with
 * a plain Exception, before anything is stored. The lookups scan the list under a lock and return
 * the first PageItem or CommandItem with the requested id, or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalleZa.Client
{
    public sealed class Items : IEnumerable
    {
        private List<Item> list = new List<Item>();
        private Group group;

        public Group Group
        {
            get { return this.group; }
        }

        public Item this[int index]
        {
            get
            {
                return list[index];
            }
        }

        /// <summary>
        /// Internal, so code outside this assembly gets an Items only through Group, which passes
        /// itself in as the owner.
        /// </summary>
        internal Items(Group group)
        {
            this.group = group;
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public void Add(Item item)
        {
            // Check throws before the lock is taken, so a rejected item leaves the list unchanged.
            this.Check(item);
            lock (list)
            {
                list.Add(item);
            }
        }

        public void Remove(Item item)
        {
            lock (list)
            {
                // Item does not override Equals, so removal matches by reference and does nothing
                // when the item is absent.
                list.Remove(item);
            }
        }

        public void Clear()
        {
            lock (list)
            {
                list.Clear();
                list.TrimExcess();
            }
        }

        /// <summary>
        /// A linear scan: with pages 3 and 8 present, FindPageItemWithId(8) returns the second of
        /// them and FindPageItemWithId(5) returns null.
        /// </summary>
        public PageItem FindPageItemWithId(int pageId)
        {
            lock(this.list)
            {
                foreach (Item item in this.list)
                {
                    if (item is PageItem && ((PageItem)item).PageId == pageId) return (PageItem)item;
                }
            }

            return null;
        }

        public CommandItem FindCommandItemWithId(int commandId)
        {
            lock (this.list)
            {
                foreach (Item item in this.list)
                {
                    if (item is CommandItem && ((CommandItem)item).CommandId == commandId) return (CommandItem)item;
                }
            }

            return null;
        }

        private void Check(Item item)
        {
            if (item == null) throw new Exception("Invalid group item");

            // Items that are neither pages nor commands leave both flags false, so the duplicate
            // loop matches nothing and any number of them can be added.
            int itemId = 0;
            bool isPage = false;
            bool isCommand = false;

            // PageItem's constructor accepts an id of 0, so this is where a page id of 0 is
            // rejected.
            if (item is PageItem)
            {
                PageItem page = (PageItem)item;
                if (page.PageId <= 0) { throw new Exception("Invalid page item Id, it must be greater than zero"); }
                isPage = true;
                itemId = page.PageId;
            }
            else if (item is CommandItem)
            {
                CommandItem command = (CommandItem)item;
                if (command.CommandId <= 0) { throw new Exception("Invalid command item Id, it must be greater than zero"); }
                isCommand = true;
                itemId = command.CommandId;
            }

            //Check if an item with the same Id already exist
            lock (list)
            {
                foreach (Item i in list)
                {
                    // Ids are compared only within their own kind: with PageItem 5 present,
                    // CommandItem 5 is accepted, but a second PageItem 5 throws.
                    if (i is PageItem && isPage)
                    {
                        if (((PageItem)i).PageId == itemId)
                        {
                            throw new Exception("A page with the same Id already exist");
                        }
                    }
                    else if (i is CommandItem && isCommand)
                    {
                        if (((CommandItem)i).CommandId == itemId)
                        {
                            throw new Exception("A command with the same Id already exist");
                        }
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
    }
}
