using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class NotificationTests
    {
        [Fact]
        public void TitleAndBodyAreSeparateLinesOfOneMessage()
        {
            var notification = new Notification(NotificationType.WEB_SITE_ERROR, "WEB_SITE_ERROR:42", null);
            var message = new NotificationMessage(NotificationTemplate.WEB_SITE_IS_NOT_AVAILABLE, "site", "http://127.0.0.1/");

            notification.AddTitle(message);
            notification.AddMessage(message);

            Assert.Equal(2, notification.NotificationMessages.Length);
            Assert.Equal(MessageType.TITLE, notification.NotificationMessages[0].MessageType);
            Assert.Equal(MessageType.INFO, notification.NotificationMessages[1].MessageType);
            Assert.Equal(new[] { "site", "http://127.0.0.1/" }, notification.NotificationMessages[1].Parameters);
            Assert.Equal(NotificationType.WEB_SITE_ERROR.DefaultPriority, notification.Priority);
        }

        [Fact]
        public void WithoutAnIdentifierTheTypeIdentifiesTheNotification()
        {
            Assert.Equal("WSUS_SYNCHRONIZATION_FINISHED", new Notification(NotificationType.WSUS_SYNCHRONIZATION_FINISHED, string.Empty).Identifier);
            Assert.Equal("PLUGIN_ONCE:Some.Plugin", new Notification(NotificationType.PLUGIN_ONCE, "PLUGIN_ONCE:Some.Plugin").Identifier);
        }

        [Fact]
        public void FillParametersKeepsTheValuesTypedAndAsJson()
        {
            var notification = new Notification(NotificationType.USER_SUPPORT_REQUEST, NotificationPriority.High);
            var request = new SupportRequestNotification { FirstName = "Ada", RequestMessage = "help", RequestPriority = NotificationPriority.Medium };

            notification.FillParameters(request);

            Assert.Same(request, notification.NotificationParameters);
            JObject json = JObject.Parse(notification.Parameters);
            Assert.Equal("Ada", (string)json["FirstName"]);
            Assert.Equal("help", (string)json["RequestMessage"]);
        }

        [Fact]
        public void TheHashFollowsTheContentNotTheTime()
        {
            Notification Make(string site)
            {
                var n = new Notification(NotificationType.WEB_SITE_ERROR, "key", NotificationPriority.Low);
                n.AddTitle(new NotificationMessage(NotificationTemplate.WEB_SITE_IS_NOT_AVAILABLE, site));
                return n;
            }
            var first = Make("a");
            var later = Make("a");
            later.DateTime = first.DateTime.AddMinutes(1);

            Assert.Equal(first.GetHash(), later.GetHash());
            Assert.NotEqual(first.GetHash(), Make("b").GetHash());
        }

        [Fact]
        public void TheTypeTravelsByItsValue()
        {
            var notification = new Notification(NotificationType.EVENT_LOG_WATCH_REPEATING, "EVENT_LOG_WATCH_REPEATING;7", NotificationPriority.Critical);
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOG_TEXT, "text"));
            var serializer = new DataContractSerializer(typeof(Notification));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, notification);
            stream.Position = 0;

            var copy = (Notification)serializer.ReadObject(stream);

            Assert.Same(NotificationType.EVENT_LOG_WATCH_REPEATING, copy.Type);
            Assert.True(copy.Type.AllowRepeating);
            Assert.Equal(notification.GetHash(), copy.GetHash());
        }
    }
}
