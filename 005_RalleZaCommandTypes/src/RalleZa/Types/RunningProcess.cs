using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class RunningProcess
    {
        [DataMember]
        public int CPUPercentage { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PrivateMemorySize { get; set; }

        [DataMember]
        public int SessionId { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
