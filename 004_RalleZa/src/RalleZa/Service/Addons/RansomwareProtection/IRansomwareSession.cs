/*
 * Session contract: configure it with a configuration message, check readiness, manage bmb
 * listeners, then shut it down and dispose it.
 */
namespace RalleZa.Service.Addons.RansomwareProtection
{
    using RalleZa.Service.Addons.RansomwareProtection.Types;

    using System;

    internal interface IRansomwareSession : IDisposable
    {
        bool IsReady();

        void Configure(
            AntiransomwareSetConfigurationMessage configuration);

        void Shutdown();

        /// <summary>
        /// Unsubscribe takes a listener too, so callers keep the instance they subscribed.
        /// </summary>
        void Subscribe(
            bmb listener);

        void Unsubscribe(
            bmb listener);
    }
}
