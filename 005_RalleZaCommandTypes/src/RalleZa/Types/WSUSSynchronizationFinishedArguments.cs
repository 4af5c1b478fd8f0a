using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Sent to the server when a WSUS synchronization the agent started has finished.
    /// </summary>
    [DataContract]
    public class WSUSSynchronizationFinishedArguments
    {
        [DataMember]
        public string ErrorText { get; set; }

        [DataMember]
        public WSUSSynchronizationDetails SynchronizationDetails { get; set; }
    }
}
