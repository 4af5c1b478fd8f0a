using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ReportStatistic
    {
        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public int ModuleId { get; set; }
    }
}
