using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles
{
    [DataContract]
    public class ProfileMetadata
    {
        [DataMember]
        public int ProfileId { get; set; }
    }
}
