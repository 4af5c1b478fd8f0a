namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>
    /// A virtual machine (EC2 instance): its id, the value of its Name tag and its state.
    /// </summary>
    public class VirtualMachineInstance
    {
        public string Id { get; internal set; }

        public string Name { get; internal set; }

        public VirtualMachineInstanceStatus Status { get; internal set; }
    }
}
