using System;

namespace RalleZa.Types.Exceptions
{
    /// <summary>
    /// Thrown when a token cannot be accepted; <see cref="ErrorCode"/> tells why.
    /// </summary>
    [Serializable]
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message, JWTErrorCodes errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public UnauthorizedException(string message, Exception innerException, JWTErrorCodes errorCode)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public JWTErrorCodes ErrorCode { get; }
    }
}
