using RalleZa.Common.Types;
using RalleZa.Types;

namespace RalleZa.CommandHandlers
{
    /// <summary>
    /// The settings the command handlers read, kept apart from where they are stored: the agent
    /// passes them through to its settings store, the session helper answers from its own.
    /// </summary>
    public interface IRuntimeSettings
    {
        /// <summary>Whether the support details (SupportInfoName) are shown to the user.</summary>
        bool DisplayDetails { get; set; }

        /// <summary>The support name shown instead of the product name.</summary>
        string SupportInfoName { get; set; }

        /// <summary>Whether connections use the system's proxy instead of ProxySettings.</summary>
        bool UseDefaultSystemProxySettings { get; set; }

        /// <summary>The proxy that connections use, or null for none.</summary>
        ELLEDEX.Framework.Utils.Net.ProxySettings ProxySettings { get; }

        /// <summary>Whether the tray icon is shown in the user sessions.</summary>
        bool EnableSystemTrayIcon { get; }

        /// <summary>Whether the tray icon is the custom one.</summary>
        bool UseCustomTrayIcon { get; set; }

        /// <summary>This computer's identity with the server.</summary>
        string ComputerIdentifier { get; }

        /// <summary>True in the agent itself, false in the helpers it starts.</summary>
        bool IsAgentApp { get; }

        /// <summary>The folder of the running program.</summary>
        string StartPath { get; }

        /// <summary>The data folder that the agent shares with the session programs.</summary>
        string WorkingPath { get; }

        bool PowerShellUserImpersonation { get; set; }

        string PowerShellUserImpersonationDomain { get; set; }

        string PowerShellUserImpersonationUsername { get; set; }

        string PowerShellUserImpersonationPassword { get; set; }

        AgentCommunicationData AgentCommunicationData { get; set; }

        bool Secure { get; set; }

        /// <summary>Whether the agent checks in with a group token instead of an account.</summary>
        bool UseAuthenticationToken { get; }

        /// <summary>The group token, when UseAuthenticationToken is set.</summary>
        AgentGroupJWT DecodedToken { get; }

        int WebSocketLogLevel { get; }

        bool ShouldCleanUpReportedPatchFailures { get; set; }
    }
}
