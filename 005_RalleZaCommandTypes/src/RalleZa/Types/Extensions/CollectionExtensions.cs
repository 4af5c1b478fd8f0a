using System.Collections.Generic;

namespace RalleZa.Types.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds every item; a null list adds nothing.
        /// </summary>
        public static void AddRangeSafe<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (T item in items)
            {
                collection.Add(item);
            }
        }
    }
}
