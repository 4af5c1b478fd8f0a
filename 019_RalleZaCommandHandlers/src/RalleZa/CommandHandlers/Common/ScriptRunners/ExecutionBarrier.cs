using System;
using System.Threading;

namespace RalleZa.CommandHandlers.Common.ScriptRunners
{
    /// <summary>
    /// Lets one operation of a kind run at a time. The lock is not tied to a thread: the thread
    /// that takes it may hand it on, and another may release it.
    /// </summary>
    public sealed class ExecutionBarrier
    {
        private int locked;

        public bool IsLocked => Volatile.Read(ref locked) == 1;

        /// <summary>
        /// Takes the lock; false when it is already taken.
        /// </summary>
        public bool TryLock()
        {
            return Interlocked.CompareExchange(ref locked, 1, 0) == 0;
        }

        public void Release()
        {
            Interlocked.Exchange(ref locked, 0);
        }

        /// <summary>
        /// Runs the action under the lock; false, without running it, when the lock is taken.
        /// </summary>
        public bool TryExecute(Action action)
        {
            if (!TryLock())
            {
                return false;
            }
            try
            {
                action();
            }
            finally
            {
                Release();
            }
            return true;
        }

        /// <summary>
        /// Runs the function under the lock and gives its answer in result; false, without running
        /// it, when the lock is taken.
        /// </summary>
        public bool TryExecute(Func<bool> func, ref bool result)
        {
            if (!TryLock())
            {
                return false;
            }
            try
            {
                result = func();
            }
            finally
            {
                Release();
            }
            return true;
        }
    }
}
