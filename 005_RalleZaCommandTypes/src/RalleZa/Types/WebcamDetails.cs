using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WebcamDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Image { get; set; }
    }
}
