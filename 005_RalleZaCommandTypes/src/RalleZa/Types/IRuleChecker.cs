namespace RalleZa.Types
{
    /// <summary>
    /// Marks the component that checks the monitoring rules (the agent's service).
    /// </summary>
    public interface IRuleChecker
    {
        /// <summary>The counter's current value; negative when it cannot be read.</summary>
        float GetPerformanceCounterValue(Counter counter);
    }
}
