using System;
using ELLEDEX.Framework.Utils.Net;

namespace RalleZa.Service.Configuration
{
    /// <summary>Broadcasts the magic packet of a MAC address on the local network.</summary>
    public sealed class WakeOnLanMagicPacketSender : IWakeOnLanMagicPacketSender
    {
        public void TryWake(string macAddress, Action<string> log, Action<string> error)
        {
            string mac = (macAddress ?? string.Empty).Trim();
            if (WakeOnLanClient.BroadcastWake(mac))
            {
                log("Wake-on-LAN packet broadcast to " + mac);
            }
            else
            {
                error("Wake-on-LAN packet to " + mac + " could not be sent");
            }
        }
    }
}
