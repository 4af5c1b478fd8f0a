using System.Net;
using System.Net.Sockets;

namespace ELLEDEX.Framework.Utils.Net
{
    public class WakeOnLanClient : UdpClient
    {
        public WakeOnLanClient()
        {
        }

        /// <summary>
        /// This only takes effect once the client is active, which Connect brings about, so it has
        /// to be called after Connect.
        /// </summary>
        public void SetClientToBrodcastMode()
        {
            // Set the Client Mode into BROADCAST Mode
            if (this.Active)
            {
                this.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            }
        }

        /// <summary>
        /// Broadcast Wake the machine.
        /// </summary>
        /// <returns>True if send OK.</returns>
        public static bool BroadcastWake(string macAddress)
        {
            return _Wake(macAddress, new IPAddress(0xFFFFFFFF), 12287, true);
        }

        /// <summary>
        /// Wake the machine via internet. Port must be forwarded on router and the internet (WAN) IP address specified.
        /// </summary>
        public static bool WakeOverInternet(string macAddress, string address, int port)
        {
            try
            {
                // IPAddress.Parse throws on a malformed string, and this catch turns that into
                // false; _Wake catches its own errors.
                return _Wake(macAddress, IPAddress.Parse(address), port, false);
            }
            catch
            {
                return false;
            }
        }

        public static bool WakeOverInternet(string macAddress, IPAddress address, int port)
        {
            return _Wake(macAddress, address, port, false);
        }

        private static bool _Wake(string macAddress, IPAddress address, int port, bool broadcast)
        {
            WakeOnLanClient client = null;
            try
            {
                client = new WakeOnLanClient();
                client.Connect(address, port);
                if (broadcast)
                {
                    client.SetClientToBrodcastMode();
                }

                int ic = 0;
                // Packet layout is 6 bytes of 0xFF, then the 6 MAC bytes repeated 16 times, 102
                // bytes in all. The other 922 bytes of the buffer stay zero and are sent too.
                byte[] ac = new byte[1024];
                for (int i = 0; i < 6; i++)
                {
                    ac[ic++] = 0xFF;
                }

                for (int j = 0; j < 16; j++)
                {
                    int iCount = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        // The MAC must be 12 hex digits with no separators: characters 0-1 give
                        // the first byte, 2-3 the second, up to 10-11. A shorter string, or one
                        // with colons, throws here and _Wake returns false.
                        ac[ic++] = byte.Parse(macAddress.Substring(iCount, 2), System.Globalization.NumberStyles.HexNumber);
                        iCount += 2;
                    }

                }
                client.Send(ac, 1024);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (client != null)
                {
                    try
                    {
                        client.Close();
                    }
                    catch
                    {
                    }
                }
            }

            return true;
        }
    }
}
