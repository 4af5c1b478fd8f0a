using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationTaskSerialNumber
    {
        [DataMember]
        public string TaskExecutionId { get; set; }

        [DataMember]
        public string TaskId { get; set; }

        /// <summary>
        /// The task and execution identifiers as JSON, the form the server sends them in and the
        /// script runner passes on.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Reads what Serialize wrote; blank text gives null, malformed text throws.
        /// </summary>
        public static AutomationTaskSerialNumber Deserialize(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? null : JsonConvert.DeserializeObject<AutomationTaskSerialNumber>(text);
        }
    }
}
