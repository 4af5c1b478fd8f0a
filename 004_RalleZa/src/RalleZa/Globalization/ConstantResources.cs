namespace RalleZa.Globalization
{
    /// <summary>
    /// Fixed texts of the agent's log lines, kept with its other strings in Resources.
    /// </summary>
    internal static class ConstantResources
    {
        internal static string LogSeverityDebug => global::Resources.ResourceManager.GetString(nameof(LogSeverityDebug), global::Resources.Culture);
    }
}
