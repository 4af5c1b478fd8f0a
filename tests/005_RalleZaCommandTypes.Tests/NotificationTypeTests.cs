using Xunit;

namespace RalleZa.Types.Tests
{
    public class NotificationTypeTests
    {
        [Theory]
        [InlineData("LOW_MEMORY", "LOW_MEMORY")]
        [InlineData("EVENT_LOG_WATCH_REPEATING;42", "EVENT_LOG_WATCH_REPEATING")]
        [InlineData("EVENT_LOG_WATCH;42", "EVENT_LOG_WATCH")]
        [InlineData("SNMP_Notification_ab12", "SNMP")]
        [InlineData("PLUGIN_ONCE|Some.Plugin|x", "PLUGIN_ONCE")]
        public void ParseFindsTheTypeAnIdentifierStartsWith(string identifier, string expected)
        {
            Assert.Equal(expected, NotificationType.Parse(identifier).NativeValue);
        }

        [Fact]
        public void ParseOfAnUnknownOrNullIdentifierIsNull()
        {
            Assert.Null(NotificationType.Parse("NO_SUCH_TYPE"));
            Assert.Null(NotificationType.Parse(null));
        }
    }
}
