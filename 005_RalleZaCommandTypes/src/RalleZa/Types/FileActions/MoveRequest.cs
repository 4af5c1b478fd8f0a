using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class MoveRequest : FileActionRequest
    {
        [DataMember]
        public List<string> SourcePaths { get; set; }

        [DataMember]
        public string TargetPath { get; set; }

        [DataMember]
        public List<string> NewNames { get; set; }
    }
}
