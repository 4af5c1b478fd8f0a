using System;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Automation
{
    /// <summary>
    /// What a command handler may ask of the agent that runs it: its log and its local server.
    /// </summary>
    public interface ICommandService
    {
        void Trace(Exception ex);

        void Trace(string s);

        /// <summary>
        /// Logs the request with the response message that the handler gives for it.
        /// </summary>
        void LogRequest(Request re, string s);

        /// <summary>
        /// The local server the user agents of the sessions are registered with; null while it is
        /// not started.
        /// </summary>
        IServer GetServer();
    }
}
