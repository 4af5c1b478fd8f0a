using System;
using System.Threading;

namespace RalleZa.CommonWrapper.Helpers
{
    /// <summary>
    /// Runs an action again after a failure, up to a number of attempts.
    /// </summary>
    public static class Retry
    {
        /// <summary>
        /// Runs the action at most retryCount times, waiting delayBetweenRetries after each failure.
        /// shouldRetry gets the exception and the attempt number (from 1) and decides whether to try
        /// again; without it every failure is tried again. The last failure is rethrown.
        /// continueOnCapturedContext has no effect on this synchronous form.
        /// </summary>
        public static void Do(Action action, TimeSpan delayBetweenRetries, int retryCount, bool continueOnCapturedContext, Func<Exception, int, bool> shouldRetry)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception ex) when (attempt < retryCount && (shouldRetry == null || shouldRetry(ex, attempt)))
                {
                    Thread.Sleep(delayBetweenRetries);
                }
            }
        }
    }
}
