using System;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The agent's server for the user task processes, which run work in the users' sessions.
    /// </summary>
    public interface IUserServer
    {
        /// <summary>Raised with the result of an ad-hoc script that a user task process ran.</summary>
        event Action<AutomationAdHocExecutionResult> OnSetRunScriptResultEvent;

        int ClientsCount { get; }

        void Start();

        void Stop();

        void StopAllClients();

        /// <summary>Shows the message, under the title, to the user of every session.</summary>
        void SendMessageToAllLoggedInUsers(string title, string message);

        /// <summary>
        /// Hands the status request of a trackable command on to the user task processes, which
        /// may change the status; false when it could not be handed on.
        /// </summary>
        bool ForwardCommand(Guid commandId, Request request, ref string status);
    }
}
