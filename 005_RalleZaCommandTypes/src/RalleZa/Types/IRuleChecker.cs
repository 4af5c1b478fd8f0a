namespace RalleZa.Types
{
    /// <summary>
    /// Marks the component that checks the monitoring rules (the agent's service).
    /// </summary>
    public interface IRuleChecker
    {
    }
}
