using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The ad-hoc script that the server hands out for an execution: its text and platform type.
    /// </summary>
    [DataContract]
    public class AutomationAdHocScriptData
    {
        [DataMember]
        public AutomationScript Contents { get; set; }
    }
}
