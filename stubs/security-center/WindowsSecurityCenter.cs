// Stand-in for the Windows security center as the agent reads it: the antivirus and firewall
// products registered in WMI's root\SecurityCenter2 namespace (with their product state values),
// the state of the firewall built into Windows and the User Account Control setting. Linux and
// Mono have none of these. It answers from an in-process list of entries that a test fills in, or
// that a program loads at start from security-center.xml beside it; an entry changed there is
// seen by the next read, as a product changing its state would be.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RalleZa.Service.Configuration.Management.SecurityCenter
{
    public static class WindowsSecurityCenter
    {
        private static readonly object Sync = new object();
        private static readonly List<SecurityCenterEntry> entries = new List<SecurityCenterEntry>();

        /// <summary>
        /// security-center.xml: an ArrayOfSecurityCenterEntry element holding one
        /// SecurityCenterEntry element per product, with child elements named like its properties.
        /// </summary>
        static WindowsSecurityCenter()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "security-center.xml");
            if (File.Exists(path))
            {
                using (var stream = File.OpenRead(path))
                {
                    SetEntries((List<SecurityCenterEntry>)new XmlSerializer(typeof(List<SecurityCenterEntry>)).Deserialize(stream));
                }
            }
        }

        /// <summary>Replaces what the security center holds.</summary>
        public static void SetEntries(IEnumerable<SecurityCenterEntry> newEntries)
        {
            lock (Sync)
            {
                entries.Clear();
                entries.AddRange(newEntries);
            }
        }

        /// <summary>A copy of each entry, as a query of the security center returns them.</summary>
        public static List<SecurityCenterEntry> GetEntries()
        {
            lock (Sync)
            {
                return entries.Select(e => (SecurityCenterEntry)e.MemberwiseCopy()).ToList();
            }
        }
    }

    public enum SecurityCenterEntryKind
    {
        /// <summary>A root\SecurityCenter2 AntiVirusProduct instance.</summary>
        Antivirus,

        /// <summary>A root\SecurityCenter2 FirewallProduct instance (a third-party firewall).</summary>
        Firewall,

        /// <summary>The firewall built into Windows.</summary>
        WindowsFirewall,

        /// <summary>The User Account Control setting.</summary>
        UserAccountControl
    }

    public class SecurityCenterEntry
    {
        public SecurityCenterEntryKind Kind { get; set; }

        public string DisplayName { get; set; }

        /// <summary>The instanceGuid of a registered product.</summary>
        public string InstanceGuid { get; set; }

        /// <summary>The productState of a registered product.</summary>
        public uint ProductState { get; set; }

        /// <summary>Whether the Windows firewall or User Account Control is on.</summary>
        public bool Enabled { get; set; }

        public string Version { get; set; }

        public string Manufacturer { get; set; }

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }
    }
}
