using System;
using System.Globalization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    public static class NotificationExtensions
    {
        /// <summary>
        /// Stores the values as JSON in the notification's Parameters; null clears them.
        /// </summary>
        public static void FillParametersString(this Notification notification, NotificationParameters parameters)
        {
            notification.Parameters = parameters == null ? null : JsonConvert.SerializeObject(parameters);
        }

        /// <summary>
        /// A line with the duration (as d.hh:mm:ss) for the given output only (the e-mail or the
        /// alert box).
        /// </summary>
        public static void AddDurationMessage(this Notification notification, MessageType messageType, TimeSpan duration)
        {
            NotificationMessage message = new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE,
                duration.ToString("c", CultureInfo.InvariantCulture));
            notification.Add(message.As(messageType));
        }

        /// <summary>
        /// A line about a hardware value past its limit: device, value, reading, the limit's
        /// comparison and threshold, unit, computer and group.
        /// </summary>
        public static void AddHardwareMessage(this Notification notification, MessageType messageType, HardwareParameter parameter,
            HardwareValue hardwareValue, HardwareDevice hardwareDevice, UnitOfMeasure unitOfMeasure, string computerName,
            string groupName, double value)
        {
            NotificationMessage message = new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE,
                hardwareDevice == null ? parameter.DeviceIdentifier : hardwareDevice.Identifier,
                hardwareValue == null ? parameter.ValueIdentifier : hardwareValue.Identifier,
                value.ToString(CultureInfo.InvariantCulture),
                parameter.Comparator == null ? null : parameter.Comparator.Name,
                parameter.Value.ToString(CultureInfo.InvariantCulture),
                unitOfMeasure.ToString(),
                computerName,
                groupName);
            notification.Add(message.As(messageType));
        }
    }
}
