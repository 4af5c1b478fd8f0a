using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types.FileActions
{
    /// <summary>
    /// Base of the file action requests; JSON text is read as the subclass its ActionType names.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(FileActionRequestJsonConverter))]
    public class FileActionRequest
    {
        [DataMember]
        public FileActionType ActionType { get; set; }
    }
}
