using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationGetAdHocExecutionParameters
    {
        [DataMember]
        public int AccountId { get; set; }

        [DataMember]
        public string ExecutionId { get; set; }

        /// <summary>
        /// Reads the request's arguments, which the server sends as JSON; blank text gives null.
        /// </summary>
        public static AutomationGetAdHocExecutionParameters Deserialize(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<AutomationGetAdHocExecutionParameters>(json);
        }
    }
}
