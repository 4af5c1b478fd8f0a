using System;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The user server: a <see cref="LocalServer"/> served at the local channel's user server
    /// address, whose agents are the user task processes.
    /// </summary>
    public sealed class UserServer : IUserServer, IDisposable
    {
        private readonly LocalServer localServer = new LocalServer(false, false);
        private readonly LocalServerHost host;

        public UserServer()
        {
            localServer.RunScriptResultSet += result => OnSetRunScriptResultEvent?.Invoke(result);
            // The base server raises this event unchecked when an agent goes away.
            localServer.OnUserAgentUnregistered += id => { };
            host = new LocalServerHost(localServer, () => LocalChannel.UserServerAddress);
        }

        public event Action<AutomationAdHocExecutionResult> OnSetRunScriptResultEvent;

        public int ClientsCount => localServer.UserAgentsCount;

        public void Start()
        {
            host.Start();
        }

        public void Stop()
        {
            host.Stop();
        }

        public void StopAllClients()
        {
            localServer.StopAllUserAgents();
        }

        /// <summary>
        /// Each user task process gets the message as a chat message from the title.
        /// </summary>
        public void SendMessageToAllLoggedInUsers(string title, string message)
        {
            localServer.SendMessageToAll(title, message);
        }

        /// <summary>
        /// The contract of the user task processes carries no commands: nothing is handed on, and
        /// the caller marks the command failed.
        /// </summary>
        public bool ForwardCommand(Guid commandId, Request request, ref string status)
        {
            TraceLog.Trace("UserServer", "Command " + commandId + " (" + status + ") cannot be handed to a user task process.", false);
            return false;
        }

        public void Dispose()
        {
            host.Dispose();
            localServer.Dispose();
        }
    }
}
