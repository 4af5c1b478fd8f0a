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

        /// <summary>
        /// The drive's name, or its identifier when it has none.
        /// </summary>
        public string GetName()
        {
            return string.IsNullOrEmpty(Name) ? Id : Name;
        }

        /// <summary>
        /// Name and path for messages, e.g. "System (C:\)".
        /// </summary>
        public string GetDisplayString()
        {
            return string.IsNullOrEmpty(Path) || Path == GetName() ? GetName() : GetName() + " (" + Path + ")";
        }

        /// <summary>The drive as lists show it: name and path, as GetDisplayString.</summary>
        public override string ToString()
        {
            return GetDisplayString();
        }
    }
}
