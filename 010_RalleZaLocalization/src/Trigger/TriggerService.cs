/*
 * Maps monitoring notification types and workflow webhook types to display names and descriptions
 * held as static properties of TriggerResource. The string overloads parse the text with
 * NotificationType.Parse and hand the result to the NotificationType overloads, so each lookup
 * ends in one of the two comparison ladders. Both ladders cover the same 19 notification types in
 * the same order, one returning names and the other descriptions. The webhook methods recognise a
 * single type. Every method returns string.Empty instead of throwing when nothing matches, and the
 * class holds no state between calls.
 */
using System;
using RalleZa.Types;
using RalleZa.Types.WebHooks;

namespace RalleZa.Localization.Trigger
{
    /// <summary>
    /// The Trigger Service looks up the localized names and descriptions
    /// of triggers from the trigger resources.
    /// </summary>
    public class TriggerService
    {
        /// <summary>
        /// Gets the trigger name from ResourceManager 
        /// </summary>
        /// <param name="notificationTypeString">The string type that
        /// needs to be converted to NotificationType</param>
        /// <returns></returns>
        public static string GetTriggerName(string notificationTypeString)
        {
            // Parsing is left entirely to NotificationType.Parse, so how unknown or null text is
            // treated is decided there. Whatever it returns, null included, goes on to the
            // overload below, which checks for null first.
            NotificationType notificationType = NotificationType.Parse(notificationTypeString);
            return GetTriggerName(notificationType);
        }

        /// <summary>
        /// Gets the trigger name from ResourceManager 
        /// </summary>
        /// <param name="notificationType">The NotificationType object
        /// that we want the name of.</param>
        /// <returns></returns>
        public static string GetTriggerName(NotificationType notificationType)
        {
            // The null guard must come before the comparisons so a missing type gives the same
            // empty result as an unmatched one. Callers therefore cannot tell null input apart
            // from an unsupported type by the return value alone.
            if (notificationType == null)
            {
                return string.Empty;
            }
            // I want to be able to use a switch statement on the NotificationType type if it would let me
            // but can not because switch requires a compile time constant

            if (notificationType == NotificationType.HIGH_CPU_USAGE)
            {
                // Each branch compares with == against one static NotificationType value and
                // returns at the first match, reading the matching TriggerResource property only
                // at that point. A type missing from this ladder quietly falls through to the
                // empty result at the end.
                return TriggerResource.HighCpuUsageTriggerName;
            }

            if (notificationType == NotificationType.LOW_MEMORY)
            {
                return TriggerResource.LowMemoryTriggerName;
            }

            if (notificationType == NotificationType.LOW_HDD_FREE_SPACE)
            {
                return TriggerResource.LowHddFreeSpaceTriggerName;
            }

            if (notificationType == NotificationType.USER_LOGGED_IN)
            {
                return TriggerResource.UserLoggedInTriggerName;
            }

            if (notificationType == NotificationType.COMPUTER_OFFLINE)
            {
                return TriggerResource.ComputerOfflineTriggerName;
            }

            if (notificationType == NotificationType.PROCESS_STARTED)
            {
                return TriggerResource.ProcessStartedTriggerName;
            }

            if (notificationType == NotificationType.PROCESS_STOPPED)
            {
                return TriggerResource.ProcessStoppedTriggerName;
            }

            if (notificationType == NotificationType.SERVICE_STOP)
            {
                return TriggerResource.ServiceStopTriggerName;
            }

            if (notificationType == NotificationType.APPLICATIONS_ADDED)
            {
                return TriggerResource.ApplicationsAddedTriggerName;
            }

            if (notificationType == NotificationType.PORT_NOT_AVAILABLE)
            {
                return TriggerResource.PortNotAvailableTriggerName;
            }

            if (notificationType == NotificationType.HIGH_PING_TIME)
            {
                return TriggerResource.HighPingTimeTriggerName;
            }

            if (notificationType == NotificationType.PING_ERROR)
            {
                return TriggerResource.PingErrorTriggerName;
            }

            if (notificationType == NotificationType.WEB_SITE_ERROR)
            {
                return TriggerResource.WebSiteErrorTriggerName;
            }

            if (notificationType == NotificationType.COMPUTER_BACK_ONLINE)
            {
                return TriggerResource.ComputerBackOnlineTriggerName;
            }

            if (notificationType == NotificationType.COMPUTER_REGISTERED)
            {
                return TriggerResource.ComputerRegisteredTriggerName;
            }

            if (notificationType == NotificationType.EVENT_LOG_WATCH)
            {
                return TriggerResource.EventLogWatchTriggerName;
            }

            if (notificationType == NotificationType.PERFORMANCE_COUNTER)
            {
                return TriggerResource.PerformanceCounterTriggerName;
            }

            if (notificationType == NotificationType.SNMP_ALERT)
            {
                return TriggerResource.SnmpAlertTriggerName;
            }

            if (notificationType == NotificationType.SERVICE_MISSED)
            {
                return TriggerResource.ServiceMissedTriggerName;
            }

            // Reached for any non-null type other than the 19 checked above. For example, a parsed
            // type outside that list returns "" exactly as null does.
            return string.Empty;
        }

        /// <summary>
        /// Gets the webhook trigger name from ResourceManager
        /// </summary>
        /// <param name="webhookType">the Webhook Type that will be converted to a string</param>
        /// <returns>webhookTypeName</returns>
        public static string GetWebhookTriggerName(string webhookType)
        {
            // Plain string equality against the text that ToString gives for TICKET_UPDATED. It is
            // ordinal and case-sensitive, so input that differs only in letter case does not
            // match. A null webhookType compares false and falls through. A match returns the
            // PSATicketClosed resource name.
            if (webhookType == WorkflowWebHookType.TICKET_UPDATED.ToString())
            {
                return TriggerResource.PSATicketClosedTriggerName;
            }

            // Every webhook type other than TICKET_UPDATED, and null, ends here with an empty
            // name.
            return string.Empty;
        }

        /// <summary>
        /// Gets the Webhook Description from ResourceManager
        /// </summary>
        /// <param name="webhookType">the Webhook Type name that needs to be converted to a string</param>
        /// <returns>webhookTypeDescription</returns>
        public static string GetWebhookTriggerDescription(string webhookType)
        {
            // Uses the same test as GetWebhookTriggerName, so a webhook type that gets a name also
            // gets a description. Supporting another webhook type means adding a branch to both
            // methods.
            if (webhookType == WorkflowWebHookType.TICKET_UPDATED.ToString())
            {
                return TriggerResource.PSATicketClosedTriggerDescription;
            }

            // Unmatched or null webhook text gives an empty description, as the name lookup does.
            return string.Empty;
        }
        
        /// <summary>
        /// Gets the Notification type description name from ResourceManager 
        /// </summary>
        /// <param name="notificationTypeString">The string name that
        /// needs to be converted to a NotificationType</param>
        /// <returns>notificationTypeDescription</returns>
        public static string GetTriggerDescription(string notificationTypeString)
        {
            // Parsing works as it does for the name lookup, so a string that yields a name goes
            // through the same NotificationType value here.
            NotificationType notificationType = NotificationType.Parse(notificationTypeString);
            return GetTriggerDescription(notificationType);
        }

        /// <summary>
        /// Gets the Notification type description name from ResourceManager 
        /// </summary>
        /// <param name="notificationType">The name that needs to
        /// be converted to a NotificationType</param>
        /// <returns>notificationTypeDescription</returns>
        public static string GetTriggerDescription(NotificationType notificationType)
        {
            // Same guard as the name ladder, giving an empty description for null instead of
            // running the comparisons.
            if (notificationType == null)
            {
                return string.Empty;
            }

            // This ladder lists the same types in the same order as GetTriggerName. Each branch
            // returns the matching Description property of TriggerResource rather than the Name
            // property.
            if (notificationType == NotificationType.HIGH_CPU_USAGE)
            {
                return TriggerResource.HighCpuUsageTriggerDescription;
            }

            if (notificationType == NotificationType.LOW_MEMORY)
            {
                return TriggerResource.LowMemoryTriggerDescription;
            }

            if (notificationType == NotificationType.LOW_HDD_FREE_SPACE)
            {
                return TriggerResource.LowHddFreeSpaceTriggerDescription;
            }

            if (notificationType == NotificationType.USER_LOGGED_IN)
            {
                return TriggerResource.UserLoggedInTriggerDescription;
            }

            if (notificationType == NotificationType.COMPUTER_OFFLINE)
            {
                return TriggerResource.ComputerOfflineTriggerDescription;
            }

            if (notificationType == NotificationType.PROCESS_STARTED)
            {
                return TriggerResource.ProcessStartedTriggerDescription;
            }

            if (notificationType == NotificationType.PROCESS_STOPPED)
            {
                return TriggerResource.ProcessStoppedTriggerDescription;
            }

            if (notificationType == NotificationType.SERVICE_STOP)
            {
                return TriggerResource.ServiceStopTriggerDescription;
            }

            if (notificationType == NotificationType.APPLICATIONS_ADDED)
            {
                return TriggerResource.ApplicationsAddedTriggerDescription;
            }

            if (notificationType == NotificationType.PORT_NOT_AVAILABLE)
            {
                return TriggerResource.PortNotAvailableTriggerDescription;
            }

            if (notificationType == NotificationType.HIGH_PING_TIME)
            {
                return TriggerResource.HighPingTimeTriggerDescription;
            }

            if (notificationType == NotificationType.PING_ERROR)
            {
                return TriggerResource.PingErrorTriggerDescription;
            }

            if (notificationType == NotificationType.WEB_SITE_ERROR)
            {
                return TriggerResource.WebSiteErrorTriggerDescription;
            }

            if (notificationType == NotificationType.COMPUTER_BACK_ONLINE)
            {
                return TriggerResource.ComputerBackOnlineTriggerDescription;
            }

            if (notificationType == NotificationType.COMPUTER_REGISTERED)
            {
                return TriggerResource.ComputerRegisteredTriggerDescription;
            }

            if (notificationType == NotificationType.EVENT_LOG_WATCH)
            {
                return TriggerResource.EventLogWatchTriggerDescription;
            }

            if (notificationType == NotificationType.PERFORMANCE_COUNTER)
            {
                return TriggerResource.PerformanceCounterTriggerDescription;
            }

            if (notificationType == NotificationType.SNMP_ALERT)
            {
                // Only the resource property name differs in casing from the name ladder's
                // SnmpAlert entry. The NotificationType value compared is the same SNMP_ALERT.
                return TriggerResource.SNMPAlertTriggerDescription;
            }

            if (notificationType == NotificationType.SERVICE_MISSED)
            {
                return TriggerResource.ServiceMissedTriggerDescription;
            }

            // A type added to GetTriggerName but not here would show a name with an empty
            // description. New types therefore need a branch in both ladders.
            return string.Empty;
        }
    }
}
