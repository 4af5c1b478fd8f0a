using System;

namespace RalleZa.Common
{
    /// <summary>
    /// How a call made through <see cref="ExecutionUtils"/> ended: the exception it threw, if any.
    /// </summary>
    public class ExecutionResult
    {
        public ExecutionResult(Exception exception = null)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool IsSuccess => Exception == null;
    }

    /// <summary>
    /// An execution result with the value the call returned; default when it threw.
    /// </summary>
    public class ExecutionResult<T> : ExecutionResult
    {
        public ExecutionResult(T data)
        {
            Data = data;
        }

        public ExecutionResult(Exception exception)
            : base(exception)
        {
        }

        public T Data { get; }
    }
}
