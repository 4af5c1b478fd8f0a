/*
 * Manages remote sessions by id and port, connects servers, and sends user agents.
 */
namespace RalleZa.Service
{
    using RalleZa.CommandHandlers.Communication;

    using System;
    using System.Threading.Tasks;

    internal interface IRemoteSessionManager
    {
        /// <summary>
        /// Parameters mirror IRemoteControlQueue.RecordSession, so session data can flow between
        /// them.
        /// </summary>
        void StartSession(
            string sessionId,
            int port,
            bool active);

        void EndAllSessions();

        /// <summary>
        /// Takes a server and channel id, like ICommandChannel.Register.
        /// </summary>
        void Register(
            IServer server,
            int channelId);

        void EndSession(
            string sessionId);

        /// <summary>
        /// The reconnect flag is passed in with the session id.
        /// </summary>
        Task ConnectAsync(
            IServer server,
            string sessionId,
            bool reconnect);

        Task SendUserAgentAsync(
            IServer server,
            RalleZa.CommandHandlers.Communication.UserAgent userAgent);

        /// <summary>
        /// Schedules an action after an int delay; the unit is set by the implementation.
        /// </summary>
        Task ScheduleAsync(
            int delay,
            Action action);
    }
}
