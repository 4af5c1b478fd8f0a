using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management.IIS
{
    /// <summary>An application pool of this computer's IIS with the state read at the manager's last UpdateState.</summary>
    internal sealed class IISApplicationPool : IIISApplicationPool
    {
        internal IISApplicationPool(string name, IISObjectState state)
        {
            Name = name;
            State = state;
        }

        public string Name { get; }

        public IISObjectState State { get; private set; }

        /// <summary>Takes the pool as stopped until the next UpdateState, which reads new pools.</summary>
        public void MarkAsStopped()
        {
            State = IISObjectState.Stopped;
        }
    }
}
