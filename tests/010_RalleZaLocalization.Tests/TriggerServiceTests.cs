using RalleZa.Localization.Trigger;
using RalleZa.Types;
using RalleZa.Types.WebHooks;
using Xunit;

namespace RalleZa.Localization.Tests
{
    public class TriggerServiceTests
    {
        [Fact]
        public void NamesAndDescribesATrigger()
        {
            Assert.Equal("High CPU Usage", TriggerService.GetTriggerName(NotificationType.HIGH_CPU_USAGE));
            Assert.Equal("Triggers when CPU usage exceeds a specified value", TriggerService.GetTriggerDescription(NotificationType.HIGH_CPU_USAGE));
            // The SNMP keys are spelled differently for the name and the description.
            Assert.Equal("SNMP Trap Alert", TriggerService.GetTriggerName("SNMP_ALERT"));
            Assert.Equal("Triggers when an SNMP alert is detected", TriggerService.GetTriggerDescription("SNMP_ALERT"));
        }

        [Fact]
        public void ParsesTheTypeFromAnIdentifier()
        {
            // The longest type value that starts the text wins: EVENT_LOG_WATCH_REPEATING has no
            // trigger text, EVENT_LOG_WATCH has.
            Assert.Equal("Event Log Watch", TriggerService.GetTriggerName("EVENT_LOG_WATCH;Application"));
            Assert.Equal(string.Empty, TriggerService.GetTriggerName("EVENT_LOG_WATCH_REPEATING;Application"));
            Assert.Equal(string.Empty, TriggerService.GetTriggerName("NO_SUCH_TYPE"));
            Assert.Equal(string.Empty, TriggerService.GetTriggerDescription((NotificationType)null));
        }

        [Fact]
        public void TheTicketWebhookUsesTheTicketUpdatedTexts()
        {
            Assert.Equal("PSA Ticket Updated", TriggerService.GetWebhookTriggerName(WorkflowWebHookType.TICKET_UPDATED.ToString()));
            Assert.Equal("Triggers when a PSA Ticket is updated to a specified status, including a \"closed\" status",
                TriggerService.GetWebhookTriggerDescription("TICKET_UPDATED"));
            Assert.Equal(string.Empty, TriggerService.GetWebhookTriggerName("ticket_updated"));
            Assert.Equal(string.Empty, TriggerService.GetWebhookTriggerDescription(null));
        }
    }
}
