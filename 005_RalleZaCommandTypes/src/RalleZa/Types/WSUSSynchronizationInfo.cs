using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSynchronizationInfo
    {
        [DataMember]
        public WSUSSynchronizationStatus Status { get; set; }

        [DataMember]
        public bool SynchronizeAutomatically { get; set; }

        [DataMember]
        public DateTime? LastSynchronizationTime { get; set; }

        [DataMember]
        public WSUSSynchronizationResult LastSynchronizationResult { get; set; }
    }
}
