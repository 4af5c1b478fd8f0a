namespace Localization
{
    /// <summary>
    /// The texts the agent puts into what it sends.
    /// </summary>
    internal static partial class Strings
    {
        internal static class Notification
        {
            internal static string CriticalPriorityHeader => "(CRITICAL) ";
            internal static string ElevatedPriorityHeader => "(ELEVATED) ";
        }
    }
}
