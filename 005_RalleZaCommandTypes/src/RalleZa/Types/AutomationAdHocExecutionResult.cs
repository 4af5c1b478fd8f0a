using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// An ad-hoc script's execution with what the script printed and the code it ended with; both
    /// are empty while it runs.
    /// </summary>
    [DataContract]
    public class AutomationAdHocExecutionResult
    {
        [DataMember]
        public AutomationAdHocExecution Execution { get; set; }

        [DataMember]
        public long ScriptExitCode { get; set; }

        [DataMember]
        public string ScriptOutput { get; set; }
    }
}
