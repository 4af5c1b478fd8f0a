using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSynchronizationDetails
    {
        [DataMember]
        public WSUSSynchronizationResult Result { get; set; }

        [DataMember]
        public int NewUpdates { get; set; }

        [DataMember]
        public int RevisedUpdates { get; set; }

        [DataMember]
        public int ExpiredUpdates { get; set; }
    }
}
