using System;

namespace RalleZa.Service.Configuration
{
    public interface IWakeOnLanMagicPacketSender
    {
        /// <summary>Wakes the computer of the MAC address; the outcome goes to log or error.</summary>
        void TryWake(string macAddress, Action<string> log, Action<string> error);
    }
}
