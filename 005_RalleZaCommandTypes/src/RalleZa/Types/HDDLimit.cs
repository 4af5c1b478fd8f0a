using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HDDLimit
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int Percentage { get; set; }

        [DataMember]
        public int SizeMB { get; set; }

        [DataMember]
        public bool UsePercentage { get; set; }
    }
}
