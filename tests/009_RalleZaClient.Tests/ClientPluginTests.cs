using System;
using System.Collections.Generic;
using Xunit;

namespace RalleZa.Client.Tests
{
    public class ClientPluginTests
    {
        private class TestPlugin : ClientPlugin
        {
        }

        private static TestPlugin NewPlugin(List<Notification> sent)
        {
            TestPlugin plugin = new TestPlugin();
            plugin.OnCanSendNotifications += sender => true;
            plugin.OnNotificationAdded += (sender, notification, allowMultiple) => { sent.Add(notification); return true; };
            return plugin;
        }

        [Fact]
        public void SendNotification_TrimsAndCapsTheMessage()
        {
            List<Notification> sent = new List<Notification>();
            TestPlugin plugin = NewPlugin(sent);

            Assert.True(plugin.SendNotificationToAllDevices("  " + new string('x', 6000) + " ", NotificationPriority.ELEVATED));

            Assert.Equal(new string('x', 5000), sent[0].Message);
            Assert.Equal(NotificationPriority.ELEVATED, sent[0].Priority);
            Assert.Null(sent[0].Identifier);
        }

        [Fact]
        public void SendNotification_KeepsAnIdentifierAndDropsABlankOne()
        {
            List<Notification> sent = new List<Notification>();
            TestPlugin plugin = NewPlugin(sent);

            plugin.SendNotificationToAllDevices(" Printer offline ", NotificationPriority.CRITICAL, true, "PrinterOffline");
            plugin.SendNotificationToAllDevices("Printer offline", NotificationPriority.CRITICAL, true, "  ");

            Assert.Equal("Printer offline", sent[0].Message);
            Assert.Equal("PrinterOffline", sent[0].Identifier);
            Assert.Null(sent[1].Identifier);
        }

        [Fact]
        public void SendNotification_RefusesBlankTextAndSendsNothingWithoutPermission()
        {
            List<Notification> sent = new List<Notification>();
            TestPlugin plugin = new TestPlugin();
            plugin.OnNotificationAdded += (sender, notification, allowMultiple) => { sent.Add(notification); return true; };

            // The text is checked before the permission, so bad input throws even when sending is off.
            Assert.Throws<Exception>(() => plugin.SendNotificationToAllDevices(" ", NotificationPriority.LOW));
            Assert.False(plugin.SendNotificationToAllDevices("text", NotificationPriority.LOW));
            Assert.False(plugin.SendNotificationToAllDevices("text", NotificationPriority.LOW, false, "Id"));
            Assert.Empty(sent);

            plugin.OnCanSendNotifications += sender => false;
            Assert.False(plugin.CanSendNotifications);
        }

        [Fact]
        public void CanSendNotification_AsksTheHostWithTheIdentifier()
        {
            TestPlugin plugin = new TestPlugin();
            Assert.False(plugin.CanSendNotification("PrinterOffline"));

            plugin.OnCanSendNotification += (sender, identifier) => identifier == "PrinterOffline";
            Assert.True(plugin.CanSendNotification("PrinterOffline"));
            Assert.False(plugin.CanSendNotification("DiskFull"));
        }

        [Fact]
        public void DataStore_GoesThroughTheHost()
        {
            TestPlugin plugin = new TestPlugin();
            plugin.SetValueForKey("key", "dropped");
            Assert.Null(plugin.GetValueForKey("key"));

            Dictionary<string, string> store = new Dictionary<string, string>();
            plugin.OnSetValueForKey += (sender, key, value) => store[key] = value;
            plugin.OnGetValueForKey += (sender, key) => store.ContainsKey(key) ? store[key] : null;

            plugin.SetValueForKey("key", "value");
            Assert.Equal("value", plugin.GetValueForKey("key"));
        }
    }
}
