using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class AutomationExecuteAdHocScriptParameters
    {
        [DataMember]
        public string ScriptUUID { get; set; }

        [DataMember]
        public int AccountId { get; set; }

        [DataMember]
        public string ExecutionId { get; set; }

        /// <summary>
        /// Reads the request's arguments, which the server sends as JSON; blank text gives null.
        /// </summary>
        public static AutomationExecuteAdHocScriptParameters Deserialize(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<AutomationExecuteAdHocScriptParameters>(json);
        }
    }
}
