using System;

namespace RalleZa.Common.Threading
{
    /// <summary>
    /// An object bound to the current asynchronous flow: it follows the awaits and the tasks
    /// started from that flow.
    /// </summary>
    public interface IAsyncContextService<T>
    {
        /// <summary>
        /// The object last bound in this flow, or the default when none is.
        /// </summary>
        T GetContextObject();

        /// <summary>
        /// Binds the object until the returned scope is disposed; the one bound before is seen again
        /// then.
        /// </summary>
        IDisposable UseContext(T context);
    }
}
