using System;

namespace RalleZa.Types
{
    /// <summary>
    /// Process-wide trace relay. Every program hooks <see cref="OnTrace"/> once at start (a file
    /// log, the unexpected-event reporter, the relay to the agent); every library traces through
    /// <see cref="Trace(string, string, bool)"/> without knowing where the line ends up.
    /// </summary>
    public static class TraceLog
    {
        /// <summary>
        /// Raised for every traced line with its source and text. Handlers run on the tracing
        /// thread; a handler that throws throws back into the code that traced.
        /// </summary>
        public static event Action<string, string> OnTrace;

        public static void Trace(string source, string message)
        {
            Trace(source, message, false);
        }

        /// <summary>
        /// debugOnly marks routine detail. The line is relayed either way: the handlers decide
        /// (the agent writes its file log only while debug logging is on).
        /// </summary>
        public static void Trace(string source, string message, bool debugOnly)
        {
            Action<string, string> handler = OnTrace;
            if (handler != null)
            {
                handler(source, message);
            }
        }

        public static void Trace(string source, Exception exception)
        {
            Trace(source, exception, false);
        }

        public static void Trace(string source, Exception exception, bool debugOnly)
        {
            Trace(source, exception == null ? string.Empty : exception.ToString(), debugOnly);
        }
    }
}
