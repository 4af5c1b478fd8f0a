using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// What a session's tray helper found for one watched process.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProcessStatus
    {
        [DataMember]
        public ProcessCondition Condition { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public bool IsHanged { get; set; }
    }
}
