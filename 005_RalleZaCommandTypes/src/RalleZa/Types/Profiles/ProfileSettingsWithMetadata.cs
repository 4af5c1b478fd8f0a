using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles
{
    [DataContract]
    public class ProfileSettingsWithMetadata<T> : ProfileMetadata
    {
        [DataMember]
        public T Settings { get; set; }
    }
}
