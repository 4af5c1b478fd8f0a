using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    /// <summary>
    /// A failed installation of one update revision, with the Windows Update result code.
    /// </summary>
    [DataContract]
    public class WindowsUpdateFailureModel
    {
        [DataMember]
        public string UpdateId { get; set; }
        [DataMember]
        public int RevisionNumber { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public uint HResult { get; set; }
        /// <summary>
        /// The patch policy that ran the installation; null when the agent did not install it.
        /// </summary>
        [DataMember]
        public long? AgentSettingId { get; set; }
        [DataMember]
        public bool IsAgentOperation { get; set; }
    }
}
