using System;

namespace RalleZa.Types.Exceptions
{
    /// <summary>
    /// A failure the agent reports to the server by its <see cref="ApplicationErrorType"/>.
    /// </summary>
    [Serializable]
    public class ApplicationException : Exception
    {
        public ApplicationException(ApplicationErrorType errorType, string message)
            : base(message)
        {
            ErrorType = errorType;
        }

        public ApplicationErrorType ErrorType { get; }
    }
}
