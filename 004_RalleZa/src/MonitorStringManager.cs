/// <summary>
/// The agent's trace titles and messages.
/// </summary>
internal static partial class MonitorStringManager
{
    internal static partial class TitlesConstants
    {
        internal static string PersistentNotificationQueue => "PersistentNotificationQueue";
    }

    internal static partial class ExceptionConstants
    {
        internal static string UnknownExceptionOccured => "An unknown exception occurred: {0}";
    }
}
