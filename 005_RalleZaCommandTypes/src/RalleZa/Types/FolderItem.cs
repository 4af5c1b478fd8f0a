using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A folder or file the file browser shows: its name, full path, size (files) and last change.
    /// </summary>
    [DataContract]
    public class FolderItem
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FullyQualifiedName { get; set; }

        [DataMember]
        public FolderItemType Type { get; set; }

        [DataMember]
        public long Size { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }
    }
}
