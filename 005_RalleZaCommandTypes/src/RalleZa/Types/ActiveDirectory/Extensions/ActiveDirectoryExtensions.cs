namespace RalleZa.Types.ActiveDirectory.Extensions
{
    /// <summary>
    /// Reading and checking the stored Active Directory discovery settings. Every check accepts a
    /// null settings object, which counts as nothing configured.
    /// </summary>
    public static class ActiveDirectoryExtensions
    {
        /// <summary>Parses stored settings; null or empty data gives null.</summary>
        public static ActiveDirectoryDiscoverySettings ToActiveDirectoryDiscoverySettings(this byte[] data)
        {
            return data == null || data.Length == 0 ? null : ActiveDirectoryDiscoverySettings.Parser.ParseFrom(data);
        }

        public static bool AreAdminCredentialsProvided(this ActiveDirectoryDiscoverySettings settings)
        {
            return settings != null && !string.IsNullOrWhiteSpace(settings.AdminLogin) && !string.IsNullOrEmpty(settings.AdminPassword);
        }

        /// <summary>GPO auto-deployment runs only as part of Active Directory discovery.</summary>
        public static bool IsGpoAutoDeploymentEnabled(this ActiveDirectoryDiscoverySettings settings)
        {
            return settings != null && settings.EnableADDiscovery && settings.EnableGpoAutoDeployment;
        }

        public static void DisableAutoDeployment(this ActiveDirectoryDiscoverySettings settings)
        {
            if (settings != null)
            {
                settings.EnableGpoAutoDeployment = false;
            }
        }
    }
}
