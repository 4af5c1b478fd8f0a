using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class CreateFolderRequest : FileActionRequest
    {
        [DataMember]
        public string TargetPath { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
