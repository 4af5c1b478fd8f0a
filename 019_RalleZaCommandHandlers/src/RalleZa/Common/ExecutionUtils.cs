using System;
using RalleZa.Types;

namespace RalleZa.Common
{
    /// <summary>
    /// Runs a call that must not break its caller: an exception is traced and handed back in the
    /// result instead of being thrown.
    /// </summary>
    public static class ExecutionUtils
    {
        public static ExecutionResult DoSafe(Action action)
        {
            try
            {
                action();
                return new ExecutionResult();
            }
            catch (Exception ex)
            {
                TraceLog.Trace("ExecutionUtils", ex);
                return new ExecutionResult(ex);
            }
        }

        public static ExecutionResult<T> DoSafe<T>(Func<T> func)
        {
            try
            {
                return new ExecutionResult<T>(func());
            }
            catch (Exception ex)
            {
                TraceLog.Trace("ExecutionUtils", ex);
                return new ExecutionResult<T>(ex);
            }
        }
    }
}
