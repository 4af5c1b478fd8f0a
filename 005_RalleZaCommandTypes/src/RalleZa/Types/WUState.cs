using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// What the Windows Update client is doing. The update service sets the upper-case names; the
    /// agent's versions spell the same states their own way, and those spellings are aliases.
    /// Running and wusIdle are the idle state the agent waits for before it evaluates updates.
    /// </summary>
    [DataContract]
    public enum WUState
    {
        [EnumMember]
        IDLE,
        [EnumMember]
        SEARCHING,
        [EnumMember]
        DOWNLOADING,
        [EnumMember]
        INSTALLING,
        [EnumMember]
        Completed,
        Idle = IDLE,
        wusIdle = IDLE,
        Running = IDLE,
        Searching = SEARCHING,
        Downloading = DOWNLOADING,
        Installing = INSTALLING
    }
}
