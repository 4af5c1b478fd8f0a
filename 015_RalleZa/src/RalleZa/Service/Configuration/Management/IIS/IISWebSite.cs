using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management.IIS
{
    /// <summary>A web site of this computer's IIS with the state read at the manager's last UpdateState.</summary>
    internal sealed class IISWebSite : IIISWebSite
    {
        internal IISWebSite(string name, IISObjectState state)
        {
            Name = name;
            State = state;
        }

        public string Name { get; }

        public IISObjectState State { get; }
    }
}
