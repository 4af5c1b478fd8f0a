// Stand-in for the remote-control agent library's constants (RemoteControl.Common): the agent's
// application id and trace source, the session kinds an agent id names, and the library's message
// texts. The library itself (the Windows RDP host the agent drives) is not rebuilt.
using System;
using RalleZa.Types.RD;

namespace RemoteControl.Common.Constants
{
    public static class RcAgentService
    {
        /// <summary>The application id the remote-control agent reports its sessions under.</summary>
        public const string AgentApplicationId = "RemoteControlAgent";

        public const string ClassificationName = "RemoteControl";

        public const string AgentOperationalLogDescSucceeded = " succeeded.";
        public const string AgentOperationalLogDescNeedTracking = "Remote session started for host ";
        public const string AgentOperationalLogDescLogoffIdentity = "Log off identity ";
    }

    public static class SessionTypes
    {
        /// <summary>
        /// The session kind an agent id names (its name, in any case); any other id gives the
        /// default, Unknown.
        /// </summary>
        public static SessionType ConvertToRdSessionType(string agentId)
        {
            SessionType sessionType;
            return Enum.TryParse(agentId, true, out sessionType) && Enum.IsDefined(typeof(SessionType), sessionType) ? sessionType : default(SessionType);
        }
    }

    public static class Message
    {
        public const string ConnectingPrivateRemoteSession = "Connecting to a private remote session.";
        public const string ExternalRDStartFailed = "The remote desktop session could not be started: the user session task is disabled.";
        public const string FailJoinSession = "Failed to join the session.";
        public const string FailSetConnection = "Failed to set up the connection.";
        public const string LoginFailed = "The login failed.";
        public const string MonitorServicePrivateSessionAgentPoolName = "PrivateSessionAgentPool";
        public const string RCSession_CreateTsRDClient_Enter = "Creating the terminal services remote desktop client.";
        public const string RCSession_CreateWebSockRDClient_Enter = "Creating the web socket remote desktop client.";
        public const string RDSessionStartFailed = "The remote desktop session failed to start.";
        public const string RDStartRegistryKeysIsMissing = "The remote desktop could not be started: its registry keys are missing.";
        public const string SessionConfigurationException = "The session could not be configured.";
        public const string SessionNotAvailableDueToDeviceNotCompliance = "The session is not available: the device is not compliant.";
        public const string StartsTheirPrivateRemoteSession = " starts the private remote session of ";
        public const string UnableToLaunchNewSession = "Unable to launch a new session.";
    }
}
