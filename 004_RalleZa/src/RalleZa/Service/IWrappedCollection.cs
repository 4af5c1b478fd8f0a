/*
 * Enumerable collection with count, membership test and array copy.
 */
namespace RalleZa.Service
{
    using System.Collections;
    using System.Collections.Generic;

    public interface IWrappedCollection<T> : IEnumerable<T>
    {
        /// <summary>
        /// Count is a method here, so callers write Count().
        /// </summary>
        int Count();

        bool Contains(T item);

        void CopyTo(T[] array, int arrayIndex);
    }
}
