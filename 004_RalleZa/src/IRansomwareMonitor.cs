/*
 * Disposable ransomware monitor: sends protobuf config messages by kind, reports activity and the
 * last detection, and stops.
 */
using System;
using Google.Protobuf;
using RalleZa.Service.Addons.RansomwareProtection.Types;

internal interface IRansomwareMonitor : IDisposable
{
    AntiransomwareDetectionEvent GetLastDetectionEvent();

    void Send(ConfigMessageKind kind, IMessage message);

    bool IsActive();

    void Stop();
}
