/*
 * Holds the settings that LocalServer passes to an agent's StartRemoteDesktop callback when it
 * starts a console, RD or private session.
 */
using RalleZa.Types;

namespace RalleZa.CommandTypes
{
    public class RDStartArguments
    {
        public int ClientAppVersion;
        public RDConnectionSettings RdConnectionSettings;
        /// <summary>
        /// StartRDSession reads the identifier of the target agent from these settings.
        /// </summary>
        public RDAgentSessionSettingsV2 Settings;
        public bool EnableLogging;
        public bool AskUserPermission;
        public bool AllowOnTimeout;
        /// <summary>
        /// Carried unchanged to the agent; LocalServer itself never reads it.
        /// </summary>
        public string ClientRequestIdentity;
        public int ClientLibV2Version;
        public bool SupportsUnexpected;
        public ulong ClientLibV2Features;
        public bool StatsEnabled;
        public string ClientInformation;
        public Types.RD.Interop.V2.AuthenticationInformation AuthenticationInformation;
        public bool ShowBanner;
        public bool DisableDisconnnectButton;
        public bool HideRemoteSessions;
        public bool ShowStartNotification;
        public bool ShowEndNotification;
        public bool Reconnect;
        public bool SessionRecordingEnabled;
        public bool SessionRecordingEnforced;
        public bool SecureClipboardEnforced;
        public bool IsFipsCompliantEnabled;
    }
}
