using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ScreenDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public byte[] Image { get; set; }
    }
}
