using System;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Encapsulates a string as message of the Log event arguments. It could be initialized with a string or implicitly
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        readonly string message;

        /// <summary>
        /// Initializes the instance with a specific message
        /// </summary>
        /// <param name="message"></param>
        public LogEventArgs(string message)
        {
            // Null becomes empty, so Message and ToString never return null.
            this.message = message ?? string.Empty;
        }

        /// <summary>
        /// The message used
        /// </summary>
        public string Message { get { return this.message; } }

        /// <summary>
        /// Returns the encapsulated message
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Message;
        }

        /// <summary>
        /// Implements the implicit operator between a string and the LogEventArgs.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static implicit operator LogEventArgs(string message)
        {
            return new LogEventArgs(message);
        }
    }
}
