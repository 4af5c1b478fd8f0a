using System;
using System.DirectoryServices.ActiveDirectory;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Management.IIS;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management
{
    /// <summary>
    /// Finds the IIS and the Active Directory domain of this computer and gives their managers.
    /// The managers themselves administer a Windows IIS host and a domain's directory; neither is
    /// part of this build, so on a computer without IIS or domain (any Linux host) the IIS manager
    /// is null and the directory manager throws, which the callers take as "not available".
    /// </summary>
    public static class Factory
    {
        /// <summary>Where IIS setup keeps its version (MajorVersion, MinorVersion).</summary>
        private const string IISSetupKey = @"SOFTWARE\Microsoft\InetStp";

        private static readonly object sync = new object();
        private static Version iisVersion;
        private static bool iisVersionRead;

        /// <summary>
        /// The version of the IIS installed here, null when there is none. refresh reads it again;
        /// else the version read first is given.
        /// </summary>
        public static Version GetIISVersion(bool refresh)
        {
            lock (sync)
            {
                if (refresh || !iisVersionRead)
                {
                    iisVersion = ReadIISVersion();
                    iisVersionRead = true;
                }
                return iisVersion;
            }
        }

        /// <summary>Null when no IIS is installed; else a manager holding IIS's sites and pools as read now.</summary>
        public static IIISManager GetIISManager()
        {
            if (GetIISVersion(true) == null)
            {
                return null;
            }
            return new IISManager();
        }

        /// <summary>The name of the Active Directory domain of this computer, null when it is in none.</summary>
        public static string GetADInfo()
        {
            try
            {
                using (Domain domain = Domain.GetComputerDomain())
                {
                    return domain.Name;
                }
            }
            catch (Exception)
            {
                // Not in a domain, no domain controller found, or no directory support (Mono).
                return null;
            }
        }

        /// <summary>Throws when this computer is in no domain, the directory manager being unavailable then.</summary>
        public static IActiveDirectoryManager GetADManager()
        {
            string domain = GetADInfo();
            if (domain == null)
            {
                throw new InvalidOperationException("This computer is in no Active Directory domain.");
            }
            throw new NotSupportedException("The directory of the domain " + domain + " cannot be administered from this build.");
        }

        private static Version ReadIISVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(IISSetupKey))
            {
                if (key?.GetValue("MajorVersion") is int major)
                {
                    return new Version(major, key.GetValue("MinorVersion") is int minor ? minor : 0);
                }
            }
            return null;
        }
    }
}
