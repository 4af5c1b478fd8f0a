using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardDrive
    {
        [DataMember]
        public int FreePercentage { get; set; }

        [DataMember]
        public string FreeSize { get; set; }

        [DataMember]
        public int FreeSizeMB { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool IsClone { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string TotalSize { get; set; }

        [DataMember]
        public ulong TotalSizeBytes { get; set; }
    }
}
