/*
 * Relay stream contract: connect, send protobuf messages on named channels, and get stream data
 * and connection lifecycle callbacks.
 */
namespace RalleZa.Service.Communication.Http
{
    using System;
    using System.Threading.Tasks;
    using Google.Protobuf;

    using RalleZa.Relay.Models;

    /// <summary>
    /// Disposable, so owners should dispose it when done with the stream.
    /// </summary>
    public interface IRelayStream : IDisposable
    {
        bool IsConnected();

        Task ConnectAsync();

        void Reconnect();

        /// <summary>
        /// The message carries a channel, an acknowledge flag, a timestamp and a correlation id.
        /// </summary>
        void SendMessage(
            string channel,
            IMessage message,
            bool acknowledge,
            DateTime timestamp,
            string correlationId);

        /// <summary>
        /// Removal also takes the handler, so callers keep the delegate they subscribed.
        /// </summary>
        void SubscribeStreamData(
            Action<StreamObject> handler);

        void UnsubscribeStreamData(
            Action<StreamObject> handler);

        /// <summary>
        /// These four register parameterless callbacks for connection state changes.
        /// </summary>
        void OnConnected(
            Action handler);

        void OnDisconnected(
            Action handler);

        void OnError(
            Action handler);

        void OnReconnected(
            Action handler);
    }
}
