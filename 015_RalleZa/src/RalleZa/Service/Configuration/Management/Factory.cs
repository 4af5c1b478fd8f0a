using System;
using System.DirectoryServices.ActiveDirectory;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Management.IIS;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management
{
    /// <summary>
    /// Finds the IIS and the Active Directory domain of this computer and gives their managers.
    /// The IIS manager (IIS.IISManager) works through IIS's administration API, the directory manager
    /// (ADSI.ActiveDirectoryManager) on the domain's directory over LDAP. On a computer without IIS or
    /// domain (any Linux host) the IIS manager is null and the directory manager throws, which the
    /// callers take as "not available".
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

        /// <summary>
        /// The manager of the directory of this computer's domain (bound by the domain's name). Throws when
        /// this computer is in no domain, or when the domain's directory cannot be reached.
        /// </summary>
        public static IActiveDirectoryManager GetADManager()
        {
            string domain = GetADInfo();
            if (domain == null)
            {
                throw new InvalidOperationException("This computer is in no Active Directory domain.");
            }
            return new ADSI.ActiveDirectoryManager(domain);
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
