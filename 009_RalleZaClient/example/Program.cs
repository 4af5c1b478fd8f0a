using System;
using System.Collections.Generic;

namespace RalleZa.Client.Example
{
    /// <summary>
    /// Plays the agent's part for the example: wires the host events the way the agent does, shows
    /// the computer details and the settings page, then types a text into the input and runs the
    /// page's command.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Dictionary<string, string> store = new Dictionary<string, string>();
            ExamplePlugin plugin = new ExamplePlugin();

            plugin.OnTrace += (sender, message) => Console.WriteLine("trace: " + ((ClientPlugin)sender).GetPluginName() + ": " + message);
            plugin.OnGetValueForKey += (sender, key) => store.ContainsKey(key) ? store[key] : null;
            plugin.OnSetValueForKey += (sender, key, value) => store[key] = value;
            plugin.OnCanSendNotifications += sender => true;
            plugin.OnNotificationAdded += (sender, notification, allowMultiple) =>
            {
                Console.WriteLine("notification (" + notification.Priority + "): " + notification.Message);
                return true;
            };
            plugin.PluginLoaded();

            Print("computer details", plugin.GetAdditionalComputerDetails());
            Print("page 1", plugin.GetPageDetails(1));

            plugin.TextInputValueChanged("message", args.Length > 0 ? args[0] : "Printer 2 is out of paper");
            plugin.PageCommandReceived(1, 1);
            Print("page 1", plugin.GetPageDetails(1));
            return 0;
        }

        private static void Print(string title, Groups groups)
        {
            Console.WriteLine("== " + title);
            foreach (Group group in groups)
            {
                Console.WriteLine("[" + group.Title + "]");
                foreach (Item item in group.Items)
                {
                    string value = item is TextInputItem ? " = \"" + ((TextInputItem)item).Value + "\"" : string.Empty;
                    Console.WriteLine("  " + item.GetType().Name + ": " + item.Title + (item.Subtitle == null ? string.Empty : " (" + item.Subtitle + ")") + value);
                }
            }
        }
    }
}
