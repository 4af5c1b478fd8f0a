/*
 * Parses a network in CIDR notation, or a bare address, and works out its scan range strings once,
 * in the constructor. A bare address is turned into a single-host prefix. A wider network is split
 * into chunks of at most 256 IPv4 or 65,536 IPv6 addresses, and each chunk is written both in
 * nmap's range syntax and as full first-to-last pairs. GetNmapFormat picks between the chunked
 * form and the plain CIDR form, and Contains checks an address against the parsed network.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace RalleZa.Discovery.Adapters
{
    internal class NetworkAddress
    {
        #region Public Members

        public readonly string IPRangeInNmapFormat;
        public readonly string IPRangeInNmapCIDRFormat;
        public readonly string IPRangeInProbeFormat;

        #endregion

        #region Private Members

        private const char RANGE_INDICATOR = '-';
        private const char RANGE_SEPARATOR = ',';
        private IPNetwork network;

        #endregion

        #region constructors

        public NetworkAddress(string value)
        {
            value = value.Trim();

            if (!IPNetwork.TryParse(value, out network))
            {
                throw new ArgumentException($"Network address '{value}' is not in a valid format.", nameof(value));
            }

            bool isIPv4 = network.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;

            // A bare address gets a host prefix and is parsed again, so it stands for that one
            // host rather than the wider prefix the first parse inferred.
            if (!value.Contains("/"))
            {
                if (isIPv4)
                {
                    value += "/32";
                }
                else
                {
                    value += "/128";
                }

                if (!IPNetwork.TryParse(value, out network))
                {
                    throw new ArgumentException($"Updated network address '{value}' is not in a valid format.", nameof(value));
                }
            }

            StringBuilder sbNmap = new StringBuilder();
            StringBuilder sbProbe = new StringBuilder();

            int cidrSplit = isIPv4 ? 24 : 112;

            foreach (var subNetwork in network.Subnet(network.Cidr <= cidrSplit ? (byte)cidrSplit : network.Cidr))
            {
                if (sbNmap.Length > 0)
                {
                    sbNmap.Append(RANGE_SEPARATOR).Append(' ');
                }

                if (sbProbe.Length > 0)
                {
                    sbProbe.Append(", ");
                }

                sbNmap.Append(subNetwork.FirstUsable);
                sbProbe.Append(subNetwork.FirstUsable);

                // A chunk with a single usable address, such as a /32 host, is written as that
                // address alone.
                if (!subNetwork.FirstUsable.Equals(subNetwork.LastUsable))
                {
                    if (isIPv4)
                    {
                        sbNmap.Append(RANGE_INDICATOR);
                        sbNmap.Append(subNetwork.LastUsable.GetAddressBytes().Last()); // Workaround for the icofc bug.                        
                    }
                    else
                    {
                        // nmap takes no IPv6 ranges, only CIDR: the chunk is written as its first
                        // address and prefix length, e.g. "fe80::/112".
                        sbNmap.Append('/').Append(subNetwork.Cidr);
                    }
                                        
                    sbProbe.Append(RANGE_INDICATOR).Append(subNetwork.LastUsable);
                }
            }

            IPRangeInNmapFormat = sbNmap.ToString();
            IPRangeInNmapCIDRFormat = network.ToString();
            IPRangeInProbeFormat = sbProbe.ToString();
        }

        #endregion

        #region public methods

        public string GetNmapFormat(bool cidr)
        {
            return (!cidr) ? IPRangeInNmapFormat : IPRangeInNmapCIDRFormat;
        }

        public bool Contains(IPAddress address)
        {
            return network.Contains(address);
        }

        #endregion

    }
}
