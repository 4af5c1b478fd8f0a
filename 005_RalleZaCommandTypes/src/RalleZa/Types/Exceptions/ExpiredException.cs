using System;

namespace RalleZa.Types.Exceptions
{
    /// <summary>
    /// Thrown when a token is past its expiry time.
    /// </summary>
    [Serializable]
    public class ExpiredException : Exception
    {
        public ExpiredException(string message)
            : base(message)
        {
        }
    }
}
