/*
 * Contract for one addon agent: it reports its type, version and enabled state, keeps a status and
 * message, and loads and applies persisted settings.
 */
namespace RalleZa.Service.Addons.AgentWatchdog
{
    using RalleZa.Types.Addons;

    internal interface IAddonAgent
    {
        bool IsEnabled();

        AddonType GetAddonType();

        void SetAgentStatus(
            AddonAgentStatus status,
            bool notify);

        /// <summary>
        /// Returns the status and, through the out parameter, its message; the caller also supplies
        /// a default status.
        /// </summary>
        AddonAgentStatus ReadAgentStatus(
            out string message,
            AddonAgentStatus defaultStatus);

        void HandleArguments(
            string[] arguments);

        /// <summary>
        /// LoadSettings returns the same settings type this accepts, so loaded settings can be
        /// passed straight back in.
        /// </summary>
        bool TryApplySettings(
            PersistedAddonSettings settings,
            SyncReason reason);

        void Initialize();

        string GetVersion();

        void SetAgentMessage(
            AddonAgentStatus status,
            string message);

        void Stop();

        PersistedAddonSettings LoadSettings();
    }
}
