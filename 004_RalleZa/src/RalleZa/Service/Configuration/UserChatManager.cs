namespace RalleZa.Service.Configuration
{
    /// <summary>Whether the agent takes the chat messages users send from the tray helper.</summary>
    public sealed class UserChatManager
    {
        /// <summary>A user's chat message is taken while user chat is on (RuntimeSettings.EnableUserChat).</summary>
        public bool AddUserAgentMessage(string fromMachine, string fromName)
        {
            return RuntimeSettings.EnableUserChat;
        }
    }
}
