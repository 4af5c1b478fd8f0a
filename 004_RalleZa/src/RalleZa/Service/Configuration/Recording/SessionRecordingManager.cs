using RalleZa.Service.Configuration.RD;

namespace RalleZa.Service.Configuration.Recording
{
    /// <summary>
    /// The recordings of remote-control sessions: kept by the remote-control agent below the
    /// agent's folder.
    /// </summary>
    public sealed class SessionRecordingManager
    {
        private readonly RcAgentWrapperManager agentManager;
        private readonly string agentFolder;

        public SessionRecordingManager(RcAgentWrapperManager agentManager, string agentFolder)
        {
            this.agentManager = agentManager;
            this.agentFolder = agentFolder;
        }
    }
}
