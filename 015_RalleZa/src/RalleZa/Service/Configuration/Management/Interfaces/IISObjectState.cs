namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>
    /// The run state of an IIS web site or application pool, numbered as IIS numbers its object
    /// states (RalleZa.Types.Status follows the same numbering).
    /// </summary>
    public sealed class IISObjectState
    {
        public static readonly IISObjectState Starting = new IISObjectState(0, "Starting");
        public static readonly IISObjectState Started = new IISObjectState(1, "Started");
        public static readonly IISObjectState Stopping = new IISObjectState(2, "Stopping");
        public static readonly IISObjectState Stopped = new IISObjectState(3, "Stopped");
        public static readonly IISObjectState Unknown = new IISObjectState(4, "Unknown");

        private IISObjectState(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
