using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class StartDataCollectingRequestData
    {
        [DataMember]
        public long? ConnectionId { get; set; }
    }
}
