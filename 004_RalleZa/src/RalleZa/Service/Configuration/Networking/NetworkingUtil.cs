using System.Net;
using System.Net.Sockets;

namespace RalleZa.Service.Configuration.Networking
{
    public static class NetworkingUtil
    {
        /// <summary>
        /// True for the private IPv4 ranges (10/8, 172.16/12, 192.168/16) and the link-local
        /// 169.254/16; false for any other address and for IPv6.
        /// </summary>
        public static bool IsPrivateNetwork(IPAddress address)
        {
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }

            var bytes = address.GetAddressBytes();
            return bytes[0] == 10
                || (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] <= 31)
                || (bytes[0] == 192 && bytes[1] == 168)
                || (bytes[0] == 169 && bytes[1] == 254);
        }
    }
}
