/*
 * Queue of remote control requests and sessions, keyed by session id.
 */
namespace RalleZa.Service.RemoteControl
{
    using System.Collections.Generic;

    public interface IRemoteControlQueue
    {
        void EnqueueRequest(
            RcRequestArguments request);

        /// <summary>
        /// Same parameters as IRemoteSessionManager.StartSession.
        /// </summary>
        void RecordSession(
            string sessionId,
            int port,
            bool active);

        IEnumerable<string> GetSessionIds();

        void ClearSessions();

        /// <summary>
        /// Reads a request by session id; RemoveRequest also returns it while taking it out.
        /// </summary>
        RcRequestArguments GetRequest(
            string sessionId);

        RcRequestArguments RemoveRequest(
            string sessionId);

    }
}
