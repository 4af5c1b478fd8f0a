using System;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Sends messages to a syslog server over UDP, one datagram each, in the BSD syslog form
    /// (RFC 3164): "&lt;PRI&gt;Mmm dd hh:mm:ss HOST TAG: MESSAGE".
    /// </summary>
    public sealed class SyslogClient
    {
        private static readonly string[] Facilities =
        {
            "kern", "user", "mail", "daemon", "auth", "syslog", "lpr", "news", "uucp", "cron", "authpriv", "ftp", "ntp", "audit", "alert", "clock",
            "local0", "local1", "local2", "local3", "local4", "local5", "local6", "local7"
        };

        private readonly string host;
        private readonly int port;

        public SyslogClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// The facility by its name (e.g. "local0") or number; an unknown one is "user". The tag is
        /// the application name without spaces.
        /// </summary>
        public void SendMessage(string facility, string applicationName, string message, NotificationPriority priority)
        {
            int code = GetFacility(facility) * 8 + GetSeverity(priority);
            string tag = string.IsNullOrWhiteSpace(applicationName) ? "agent" : applicationName.Replace(" ", string.Empty);
            DateTime now = DateTime.Now;
            string text = string.Format(CultureInfo.InvariantCulture, "<{0}>{1} {2,2} {3:HH:mm:ss} {4} {5}: {6}",
                code, now.ToString("MMM", CultureInfo.InvariantCulture), now.Day, now, Environment.MachineName, tag, message);
            byte[] datagram = Encoding.UTF8.GetBytes(text);
            using (var client = new UdpClient())
            {
                client.Send(datagram, datagram.Length, host, port);
            }
        }

        /// <summary>
        /// The periodic report: one datagram for the title and one per line of the message, tagged
        /// with the computer and its group; false when the server could not be reached.
        /// </summary>
        public bool SendMessageWithTitleAndMultipleLines(string computerName, string groupName, string title, string message, NotificationPriority priority)
        {
            string tag = computerName + "/" + groupName;
            try
            {
                SendMessage("user", tag, title, priority);
                foreach (string line in (message ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    SendMessage("user", tag, line, priority);
                }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int GetFacility(string facility)
        {
            if (int.TryParse(facility, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) && number >= 0 && number < Facilities.Length)
            {
                return number;
            }
            int index = Array.IndexOf(Facilities, (facility ?? string.Empty).Trim().ToLowerInvariant());
            return index < 0 ? 1 : index;
        }

        /// <summary>Critical alerts are critical (2), elevated ones warnings (4), normal ones notices (5), the rest informational (6).</summary>
        private static int GetSeverity(NotificationPriority priority)
        {
            switch (priority)
            {
                case NotificationPriority.CRITICAL:
                    return 2;
                case NotificationPriority.ELEVATED:
                    return 4;
                case NotificationPriority.NORMAL:
                    return 5;
                default:
                    return 6;
            }
        }
    }
}
