using System;
using RalleZa.Localization.Trigger;

namespace RalleZa.Localization.Example
{
    /// <summary>
    /// Prints the localized name and description of each alert trigger given by its type value or
    /// a notification identifier (e.g. HIGH_CPU_USAGE, "EVENT_LOG_WATCH;Application"), or of the
    /// TICKET_UPDATED webhook.
    /// Usage: RalleZa.Localization.Example.exe TYPE...
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: RalleZa.Localization.Example.exe TYPE...");
                return 1;
            }

            foreach (string type in args)
            {
                string name = TriggerService.GetTriggerName(type);
                string description = TriggerService.GetTriggerDescription(type);
                if (name.Length == 0)
                {
                    name = TriggerService.GetWebhookTriggerName(type);
                    description = TriggerService.GetWebhookTriggerDescription(type);
                }

                Console.WriteLine($"{type}: {name} - {description}");
            }

            return 0;
        }
    }
}
