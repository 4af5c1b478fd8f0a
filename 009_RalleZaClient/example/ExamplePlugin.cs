using RalleZa.Client;

namespace RalleZa.Client.Example
{
    /// <summary>
    /// Shows one line and a settings page in the computer details. The page holds a text input for
    /// the notification text and a command that sends it to all devices.
    /// </summary>
    public class ExamplePlugin : ClientPlugin
    {
        private const int SETTINGS_PAGE_ID = 1;
        private const int SEND_COMMAND_ID = 1;
        private const string MESSAGE_INPUT_ID = "message";

        public override string GetPluginName()
        {
            return "Example plug-in";
        }

        public override void PluginLoaded()
        {
            Trace("loaded");
        }

        public override Groups GetAdditionalComputerDetails()
        {
            Group group = new Group("Example");
            group.Items.Add(new SimpleItem("Status", "Running", SimpleItemStyle.INFORMATION));
            group.Items.Add(new PageItem(SETTINGS_PAGE_ID, "Settings", "Notification text and test"));

            Groups groups = new Groups();
            groups.Add(group);
            return groups;
        }

        public override Groups GetPageDetails(int pageId)
        {
            if (pageId != SETTINGS_PAGE_ID) return null;

            Group group = new Group("Settings");
            group.Items.Add(new TextInputItem(MESSAGE_INPUT_ID, "Notification text", null, GetMessage()));
            group.Items.Add(new CommandItem(SEND_COMMAND_ID, "Send test notification"));

            Groups groups = new Groups();
            groups.Add(group);
            return groups;
        }

        public override void TextInputValueChanged(string inputId, string inputValue)
        {
            if (inputId != MESSAGE_INPUT_ID) return;

            SetValueForKey(MESSAGE_INPUT_ID, inputValue);
            Trace("notification text set to \"" + inputValue + "\"");
        }

        public override void PageCommandReceived(int pageId, int commandId)
        {
            if (pageId != SETTINGS_PAGE_ID || commandId != SEND_COMMAND_ID) return;

            bool sent = SendNotificationToAllDevices(GetMessage(), NotificationPriority.NORMAL);
            Trace(sent ? "test notification sent" : "test notification not sent");
        }

        private string GetMessage()
        {
            string message = GetValueForKey(MESSAGE_INPUT_ID);
            return string.IsNullOrWhiteSpace(message) ? "Hello from the example plug-in" : message;
        }
    }
}
