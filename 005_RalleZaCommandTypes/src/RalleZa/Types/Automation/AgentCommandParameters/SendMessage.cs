using System.Runtime.Serialization;

namespace RalleZa.Types.Automation.AgentCommandParameters
{
    /// <summary>
    /// Arguments of the command that shows a message to the users signed in on the computer.
    /// </summary>
    [DataContract]
    public class SendMessage
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
