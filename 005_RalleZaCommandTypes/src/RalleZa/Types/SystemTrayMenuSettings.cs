/*
 * Tray menu options that LocalServer.ChangeAgentSettings sends to each live agent.
 */
namespace RalleZa.Types
{
    public class SystemTrayMenuSettings
    {
        public bool RemoteControlAllowDisable { get; set; }
        public bool RemoteControlDisabled { get; set; }
        public bool UserSupportRequestEnabled { get; set; }
    }
}
