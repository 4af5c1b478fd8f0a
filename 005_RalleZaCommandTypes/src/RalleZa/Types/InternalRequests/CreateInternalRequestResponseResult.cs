using System.Runtime.Serialization;

namespace RalleZa.Types.InternalRequests
{
    [DataContract]
    public class CreateInternalRequestResponseResult
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string LoginUrl { get; set; }
    }
}
