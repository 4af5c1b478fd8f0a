using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class DeleteRequest : FileActionRequest
    {
        [DataMember]
        public List<string> SourcePaths { get; set; }
    }
}
