using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RebootPrompt
{
    [Serializable]
    [DataContract]
    public class RebootPromptSelectedAction
    {
        [DataMember]
        public RebootPromptSelectedActionType Action { get; set; }

        /// <summary>
        /// Set with Snooze only.
        /// </summary>
        [DataMember]
        public TimeSpan? TimeToSnooze { get; set; }
    }
}
