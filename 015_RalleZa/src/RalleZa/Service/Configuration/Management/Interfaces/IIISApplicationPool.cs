namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>An application pool of this computer's IIS.</summary>
    public interface IIISApplicationPool
    {
        string Name { get; }

        IISObjectState State { get; }

        /// <summary>Takes the pool as stopped until the next UpdateState, once the agent saw it stop.</summary>
        void MarkAsStopped();
    }
}
