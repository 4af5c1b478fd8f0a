using System;
using System.Collections.Generic;

namespace RalleZa
{
    public static class ListHelpers
    {
        /// <summary>
        /// Whether the list has at least one item; like the agent's own collection checks, a null
        /// list is an error, not an empty list.
        /// </summary>
        public static bool HasItems<T>(ICollection<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }
            return list.Count != 0;
        }
    }
}
