/*
 * Disposable streaming session: callers register handlers for received objects, object updates,
 * and start, stop, connect and disconnect notifications, then query the connection, flush, close,
 * or send protobuf messages with destination, persistence, timestamp and correlation id.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf;
using RalleZa.Relay.Models;

public interface IStreamSession : IDisposable
{
    void SubscribeObjects(Action<StreamObject> handler);

    void SubscribeObjectUpdates(Action<StreamObject> handler);

    void SubscribeStarted(Action handler);

    void SubscribeStopped(Action handler);

    void SubscribeConnected(Action handler);

    void SubscribeDisconnected(Action handler);

    bool IsConnected();

    Task FlushAsync();

    void Close();

    void SendMessage(string destination, IMessage message, bool persistent, DateTime timestamp, string correlationId);
}
