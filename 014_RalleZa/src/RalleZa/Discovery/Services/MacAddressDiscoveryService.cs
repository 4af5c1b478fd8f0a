using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.ComponentModel;
using RalleZa.Discovery.Types;

namespace RalleZa.Discovery.Services
{
    /// <summary>
    /// Tries to Resolve MAC Address by IP using WinAPI.
    /// </summary>
    internal static class MacAddressDiscoveryService
    {
        [DllImport("iphlpapi.dll", EntryPoint = "SendARP", ExactSpelling = true)]
        private static extern int SendARP(UInt32 DestIP, UInt32 SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);

        /// <summary>
        /// Updates all the provided device entries with MAC address if such associated IP address entry could
        /// be found in ARP cache.
        /// </summary>        
        /// <param name="devices"></param>
        public static void TryToDiscoverMissingMacAddresses(List<Device> devices)
        {
            // Snapshot of the MAC addresses known before any lookup, including null and empty
            // entries. A looked-up MAC already in this list is not assigned, and MACs assigned
            // inside the loop are not added to it.
            var discoveredMacAddresses = devices.Select(d => d.MacAddress).ToList();

            foreach (Device device in devices.Where(d => string.IsNullOrEmpty(d.MacAddress)))
            {
                // IPAddress.Parse throws on a null or malformed IpAddress, which stops the loop and
                // leaves later devices unchanged; a device whose ARP lookup fails (Win32Exception)
                // is skipped.
                string macAddress;
                try
                {
                    macAddress = GetMacAddress(IPAddress.Parse(device.IpAddress));
                }
                catch (Win32Exception)
                {
                    continue;
                }

                if (!discoveredMacAddresses.Contains(macAddress))
                {
                    device.MacAddress = macAddress;
                }
            }
        }

        /// <summary>
        /// Finds the mac address of the object corresponding to the given IP.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        internal static string GetMacAddress(IPAddress address)
        {
            // Only IPv4 fits here: the four address bytes are read in machine order, so their
            // in-memory layout stays in network order. For an IPv6 address only the first four
            // bytes would be read.
            uint ipAddress = BitConverter.ToUInt32(address.GetAddressBytes(), 0);
            byte[] resolvedMacAddress = new byte[6];
            // In: the buffer capacity (6). Out: the number of bytes SendARP actually wrote, which
            // bounds the loop below.
            int bufferLength = resolvedMacAddress.Length;

            int errorCode = SendARP(ipAddress, 0, resolvedMacAddress, ref bufferLength);

            if (errorCode != 0)
            {
                throw new Win32Exception(errorCode, "SendARP failed.");
            }

            // Each byte becomes two lowercase hex digits with no separator, e.g. bytes 0x00 0x1A
            // 0x2B 0x3C 0x4D 0x5E give "001a2b3c4d5e".
            string[] output = new string[bufferLength];

            for (int i = 0; i < bufferLength; i++)
            {
                output[i] = resolvedMacAddress[i].ToString("x2");
            }

            return string.Concat(output);
        }
    }
}
