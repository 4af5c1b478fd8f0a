using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The end of a text file (its last lines) and the file it was read from.
    /// </summary>
    [DataContract]
    public class FileTail
    {
        [DataMember]
        public FolderItem FileItem { get; set; }

        [DataMember]
        public string Content { get; set; }
    }
}
