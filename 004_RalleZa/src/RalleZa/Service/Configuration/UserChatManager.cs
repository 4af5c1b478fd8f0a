using System;
using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Whether the agent takes the chat messages users send from the tray helper, and the messages
    /// of each user's chat (by the tray helper's identifier) until the chat ends. A user's own
    /// messages are kept without a sender.
    /// </summary>
    public sealed class UserChatManager
    {
        private readonly Dictionary<string, List<UserChatMessage>> chats = new Dictionary<string, List<UserChatMessage>>();

        /// <summary>A user's chat message is taken while user chat is on (RuntimeSettings.EnableUserChat).</summary>
        public bool AddUserAgentMessage(string userAgentIdentifier, string message)
        {
            if (!RuntimeSettings.EnableUserChat)
            {
                return false;
            }
            AddMessage(userAgentIdentifier, null, message);
            return true;
        }

        /// <summary>Keeps a message sent to the user's chat by the given sender.</summary>
        public void AddMessage(string userAgentIdentifier, string from, string message)
        {
            lock (chats)
            {
                if (!chats.TryGetValue(userAgentIdentifier, out List<UserChatMessage> messages))
                {
                    chats[userAgentIdentifier] = messages = new List<UserChatMessage>();
                }
                messages.Add(new UserChatMessage { From = from, Message = message, DateTime = DateTime.UtcNow });
            }
        }

        /// <summary>The messages of the user's chat, oldest first; empty when there is none.</summary>
        public List<UserChatMessage> GetMessages(string userAgentIdentifier)
        {
            lock (chats)
            {
                return chats.TryGetValue(userAgentIdentifier, out List<UserChatMessage> messages) ? new List<UserChatMessage>(messages) : new List<UserChatMessage>();
            }
        }

        /// <summary>Drops the messages of the user's chat.</summary>
        public void EndChat(string userAgentIdentifier)
        {
            lock (chats)
            {
                chats.Remove(userAgentIdentifier);
            }
        }
    }
}
