using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class FileContent
    {
        [DataMember]
        public byte[] Content { get; set; }

        [DataMember]
        public FolderItem FileItem { get; set; }
    }
}
