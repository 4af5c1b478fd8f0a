using System;
using System.Globalization;
using System.Linq;
using System.Text;
using RalleZa.Types;

namespace RalleZa.Localization.Notification
{
    /// <summary>
    /// The Notification Service renders the title and the body of a notification from its
    /// messages, each a template of the notification resources with its parameters.
    /// </summary>
    public class NotificationService
    {
        /// <summary>
        /// The title lines of the notification in the given culture.
        /// </summary>
        /// <param name="notification">The notification to render.</param>
        /// <param name="culture">The culture of the texts; null is the current UI culture.</param>
        /// <param name="designTime">True keeps the placeholders of the templates unfilled.</param>
        public static string GetNotificationTitle(Types.Notification notification, CultureInfo culture, bool designTime)
        {
            return Render(notification, MessageType.TITLE, culture, designTime);
        }

        /// <summary>
        /// The body lines of the notification in the given culture.
        /// </summary>
        public static string GetNotificationMessage(Types.Notification notification, CultureInfo culture, bool designTime)
        {
            return Render(notification, MessageType.INFO, culture, designTime);
        }

        /// <summary>
        /// Each message starts a new line unless it continues the one before it. A message whose
        /// template has no text in the resources shows the template's name and its parameters.
        /// </summary>
        private static string Render(Types.Notification notification, MessageType messageType, CultureInfo culture, bool designTime)
        {
            StringBuilder text = new StringBuilder();

            foreach (NotificationMessage message in notification.NotificationMessages.Where(m => m.MessageType == messageType))
            {
                if (text.Length > 0 && message.NewLine)
                {
                    text.AppendLine();
                }

                text.Append(RenderMessage(message, culture, designTime));
            }

            return text.ToString();
        }

        private static string RenderMessage(NotificationMessage message, CultureInfo culture, bool designTime)
        {
            string key = message.Template.ToString();
            // A count above one takes the plural form of the template where it has one.
            string template = (message.Count > 1 ? NotificationResource.ResourceManager.GetString(key + "_Plural", culture) : null)
                ?? NotificationResource.ResourceManager.GetString(key, culture);

            if (template == null)
            {
                return string.Join(" ", new[] { key }.Concat(message.Parameters));
            }

            // Parameters the caller left out leave their placeholders empty.
            return designTime ? template : template.FormatOpt(string.Empty, message.Parameters);
        }
    }
}
