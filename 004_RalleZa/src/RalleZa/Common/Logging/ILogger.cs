/*
 * Logging contract with debug, trace, info, warning and error methods, each with an overload that
 * also takes an exception, plus a level check.
 */
using System;

namespace RalleZa.Common.Logging
{
    public interface ILogger
    {
        void LogDebug(string message);

        void LogDebug(string message, Exception exception);

        void LogTrace(string message);

        void LogTrace(string message, Exception exception);

        void LogInfo(string message);

        void LogInfo(string message, Exception exception);

        void LogWarning(string message);

        void LogWarning(string message, Exception exception);

        void LogError(string message);

        void LogError(string message, Exception e);

        /// <summary>
        /// Checks a LogLevels value, one of Trace, Info, Warning or Error as declared in this
        /// program.
        /// </summary>
        bool IsEnabled(LogLevels logLevel);
    }
}
