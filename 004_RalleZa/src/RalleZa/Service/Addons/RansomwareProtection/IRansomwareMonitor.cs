/*
 * Ransomware monitor contract: it starts, reports whether it runs, takes protobuf messages from an
 * amy source and exposes a detection event.
 */
namespace RalleZa.Service.Addons.RansomwareProtection
{
    using RalleZa.Types;
    using RalleZa.Service.Addons.RansomwareProtection.Types;
    using Google.Protobuf;

    using System;

    /// <summary>
    /// Disposable, so owners should dispose it once it is no longer needed.
    /// </summary>
    internal interface IRansomwareMonitor : IDisposable
    {
        AntiransomwareDetectionEvent GetDetectionEvent();

        void HandleMessage(
            amy source,
            IMessage message);

        bool IsRunning();

        void Start();
    }
}
