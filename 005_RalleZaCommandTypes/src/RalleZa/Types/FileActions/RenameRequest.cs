using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class RenameRequest : FileActionRequest
    {
        [DataMember]
        public string SourcePath { get; set; }

        [DataMember]
        public string NewName { get; set; }
    }
}
