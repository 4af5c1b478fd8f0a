using System;
using System.Runtime.Serialization;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Implements a specific Exceptions indicating locking error occurred during the operations
    /// </summary>
    public class LockingException : Exception
    {
        #region Constructors

        /// <summary>
        /// This is not thrown by either cache here. It exists for implementations that support the
        /// locking argument.
        /// </summary>
        public LockingException() { }
        /// <param name="message"></param>
        public LockingException(string message) : base(message) { }
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public LockingException(string message, Exception innerException) : base(message, innerException) { }
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected LockingException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion
    }
}
