using System.ComponentModel;

namespace RalleZa.Types
{
    /// <summary>
    /// A command the server sends for a virtual machine. The descriptions are the texts the agent
    /// logs; a snapshot or alarm command's text is followed by the machine or alarm and a closing
    /// quote. The power commands follow for a Hyper-V machine.
    /// </summary>
    public enum VirtualMachineCommand
    {
        [Description("Create snapshot \"")]
        CreateSnapshot,
        [Description("Revert snapshot \"")]
        RevertSnapshot,
        [Description("Acknowledge alarm \"")]
        AcknowledgeAlarm,
        Start,
        TurnOff,
        ShutDown,
        Save,
        Pause,
        Reset,
        // Last, so the commands above keep their numbers.
        [Description("Delete snapshot \"")]
        DeleteSnapshot
    }
}
