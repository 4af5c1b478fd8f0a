namespace Localization
{
    /// <summary>
    /// The log texts of the agent's steps.
    /// </summary>
    internal static class StageStrings
    {
        internal static class General
        {
            internal static string Exception => "Exception";
        }

        internal static class TicketCreator
        {
            internal static string CreatingTicket => "Creating help desk ticket...";
            internal static string NoConfigurationProvider => "No help desk configuration provider. Not creating a ticket.";
            internal static string NotificationPriorityNotConfigured => "Not creating a ticket: notifications of {0} priority are not configured to be forwarded.";
        }
    }
}
