using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One command from the server for this computer (or for a network device it manages). The
    /// server sends the string values XML-escaped; the agent calls <see cref="UnescapeXml"/>
    /// once before it reads them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Request
    {
        public Request()
        {
        }

        public Request(string computerIdentifier, string identifier, Command command, string arguments)
        {
            ComputerIdentifier = computerIdentifier;
            Identifier = identifier;
            Command = command;
            Arguments = arguments;
        }

        [DataMember]
        public string ComputerIdentifier { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public Command Command { get; set; }

        [DataMember]
        public string Arguments { get; set; }

        /// <summary>
        /// The mobile device or browser session the command came from, when not the web app.
        /// </summary>
        [DataMember]
        public string MobileDeviceIdentifier { get; set; }

        /// <summary>
        /// The command's name, which also keys the data-packet handlers.
        /// </summary>
        public string Name
        {
            get { return GetCommandString(Command); }
        }

        /// <summary>
        /// The command's name as logs show it.
        /// </summary>
        public static string GetCommandString(Command command)
        {
            return command.ToString();
        }

        /// <summary>
        /// A value a user typed into a plug-in page; these run before the rest of a batch.
        /// </summary>
        public bool IsInputCommand()
        {
            switch (Command)
            {
                case Command.PluginTextBoxInput:
                case Command.PluginPasswordInput:
                case Command.PluginNumberInput:
                case Command.PluginDropDownInput:
                case Command.PluginDateInput:
                case Command.PluginCheckBoxInput:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Upkeep the server sends on its own (no one waits for the answer); a poll that brings
        /// only these counts as empty.
        /// </summary>
        public bool IsServiceRequest()
        {
            switch (Command)
            {
                case Command.NoOperation:
                case Command.SendStatistics:
                case Command.StartComputerStatistics:
                case Command.AuthenticationToken:
                case Command.RefreshAgentAddress:
                case Command.ReloadConfiguration:
                case Command.SupportedFeatures:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether a sleeping computer should wake for this request: for anything someone asked
        /// for, not for upkeep.
        /// </summary>
        public bool ShouldWakeUpSystem()
        {
            return !IsServiceRequest();
        }

        /// <summary>
        /// Turns the five XML entities back into their characters in every string value; "&amp;"
        /// last, so "&amp;lt;" becomes "&lt;" and not "&lt;".
        /// </summary>
        public void UnescapeXml()
        {
            ComputerIdentifier = Unescape(ComputerIdentifier);
            Identifier = Unescape(Identifier);
            Arguments = Unescape(Arguments);
            MobileDeviceIdentifier = Unescape(MobileDeviceIdentifier);
        }

        /// <summary>
        /// The event-log line for this request, and the audit line for a request that runs a
        /// query the server supplied (null for any other request).
        /// </summary>
        public (string logMessage, string logMessageQuery) GetLogMessageStrings(string source)
        {
            string logMessage = GetCommandString(Command);
            if (!string.IsNullOrEmpty(Arguments))
            {
                logMessage += " " + Arguments;
            }
            string logMessageQuery = Command == Command.SqlServerQuery && !string.IsNullOrEmpty(Arguments)
                ? source + ": " + Arguments
                : null;
            return (logMessage, logMessageQuery);
        }

        public override string ToString()
        {
            return ComputerIdentifier + " " + GetCommandString(Command) + " " + Arguments;
        }

        private static string Unescape(string value)
        {
            if (string.IsNullOrEmpty(value) || value.IndexOf('&') < 0)
            {
                return value;
            }
            return value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"")
                .Replace("&apos;", "'").Replace("&amp;", "&");
        }
    }
}
