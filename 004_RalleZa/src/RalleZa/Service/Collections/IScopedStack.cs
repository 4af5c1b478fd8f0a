/*
 * Stack with push and pop that is also disposable.
 */
namespace RalleZa.Service.Collections
{
    using System;

    public interface IScopedStack<T> : IDisposable
    {
        void Push(
            T item);

        T Pop();
    }
}
