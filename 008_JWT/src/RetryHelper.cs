using System;
using System.Threading;

/// <summary>
/// Repeats a check with a growing delay between attempts.
/// </summary>
public sealed class RetryHelper
{
    /// <summary>
    /// Calls the condition until it returns true or the attempts run out.
    /// The delay starts at <paramref name="initialDelaySeconds"/> and grows by
    /// <paramref name="delayStepSeconds"/> up to <paramref name="maxDelaySeconds"/>.
    /// </summary>
    public static bool WaitUntil(int maxAttempts, double initialDelaySeconds, double delayStepSeconds, double maxDelaySeconds, Func<int, bool> condition)
    {
        int attempt = 0;
        TimeSpan delay = TimeSpan.FromSeconds(initialDelaySeconds);
        TimeSpan step = TimeSpan.FromSeconds(delayStepSeconds);
        TimeSpan maxDelay = TimeSpan.FromSeconds(maxDelaySeconds);

        // Post-increment gives the condition a 1-based attempt number, and maxAttempts of zero or
        // less never calls it.
        while (attempt++ < maxAttempts)
        {
            if (condition(attempt))
            {
                return true;
            }

            // Sleeps after a failed check, including the last, so the final delay still passes
            // before false is returned.
            Thread.Sleep(delay);

            // Linear growth capped at maxDelay. Example: initial 1, step 2, max 4 gives sleeps of
            // 1, 3, 4, 4 seconds.
            if (delay < maxDelay)
            {
                delay += step;
                if (delay > maxDelay)
                {
                    delay = maxDelay;
                }
            }
        }

        return false;
    }
}
