using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClientScanLogLine
    {
        [DataMember]
        public string Text { get; set; }
    }
}
