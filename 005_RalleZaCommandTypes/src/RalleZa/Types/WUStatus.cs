using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// State of the Windows Update client, sent to the server with SetWUUpdatesStatus.
    /// </summary>
    [DataContract]
    public class WUStatus
    {
        [DataMember]
        public WUState State { get; set; }

        [DataMember]
        public WUSettings Settings { get; set; }

        [DataMember]
        public DateTime? LastCheckForUpdates { get; set; }

        [DataMember]
        public DateTime? LastInstalledUpdates { get; set; }
    }
}
