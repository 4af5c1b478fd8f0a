using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RebootPrompt
{
    /// <summary>
    /// What the agent tells the tray helper about a pending reboot.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RebootPromptSettings
    {
        [DataMember]
        public RebootPromptVisibility Visibility { get; set; }

        [DataMember]
        public DateTime? RebootTime { get; set; }

        /// <summary>
        /// When the prompt is first shown, in UTC.
        /// </summary>
        [DataMember]
        public DateTime? PromptDisplayStartTime { get; set; }

        [DataMember]
        public bool SnoozeAllowed { get; set; }
    }
}
