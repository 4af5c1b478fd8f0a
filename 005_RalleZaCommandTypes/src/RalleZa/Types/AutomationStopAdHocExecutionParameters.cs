using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationStopAdHocExecutionParameters
    {
        [DataMember]
        public string ExecutionId { get; set; }

        /// <summary>
        /// Reads the request's arguments, which the server sends as JSON; blank text gives null.
        /// </summary>
        public static AutomationStopAdHocExecutionParameters Deserialize(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<AutomationStopAdHocExecutionParameters>(json);
        }
    }
}
