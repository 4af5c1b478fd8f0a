/*
 * Exception for failed communication with Azure that replaces one known certificate-authentication
 * failure message with a shorter text and prefixes ToString with the type name.
 */
using System;

namespace RalleZa.CloudManagement.Azure.Types
{
	public class AzureCommunicationException : Exception
	{
        /// <summary>
        /// This constructor is internal. The controllers should not throw this exception.
        /// </summary>
        internal AzureCommunicationException(string message, Exception innerException) : base(message, innerException) {}

        public override string Message
        {
            get
            {
                // Exact string match on the inner message; any other text returns the construction
                // message. InnerException must be non-null or this getter throws.
                return InnerException.Message == "The HTTP request was forbidden with client authentication scheme 'Anonymous'." ?
                       "Azure rejected the connection details." :
                        base.Message;
            }
        }

		public override string ToString()
        {
            return "[AzureCommunicationException] " + Message;
        }
	}
}
