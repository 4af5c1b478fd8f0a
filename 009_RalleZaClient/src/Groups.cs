/*
 * Ordered list of Group objects in which Add, Remove and Clear run under a lock on the list.
 * Unlike Items, it checks for neither null nor duplicates, so the same Group can be added twice.
 */
using System.Collections;
using System.Collections.Generic;

namespace RalleZa.Client
{
    public sealed class Groups : IEnumerable
    {
        private List<Group> list = new List<Group>();

        public Group this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public Groups()
        {

        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public void Add(Group group)
        {
            lock (list)
            {
                list.Add(group);
            }
        }

        public void Remove(Group group)
        {
            lock (list)
            {
                // Group does not override Equals, so only the first entry that is the same
                // reference is removed, and nothing happens when none is present.
                list.Remove(group);
            }
        }

        public void Clear()
        {
            lock (list)
            {
                list.Clear();
                // TrimExcess after Clear releases the capacity of the backing array.
                list.TrimExcess();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }//eof GetEnumerator
    }
}
