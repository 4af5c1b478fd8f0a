using System.Runtime.Serialization;

namespace RalleZa.Types.Terminal
{
    /// <summary>What a command run in a mobile device's console or PowerShell session wrote.</summary>
    [DataContract]
    public class TerminalStatus
    {
        [DataMember]
        public string Command { get; set; }

        [DataMember]
        public string Output { get; set; }

        [DataMember]
        public bool IsPowerShell { get; set; }

        /// <summary>Whether the session's shell ended (the command closed it).</summary>
        [DataMember]
        public bool HasExited { get; set; }
    }
}
