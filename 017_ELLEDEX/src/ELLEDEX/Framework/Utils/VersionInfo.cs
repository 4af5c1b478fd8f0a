using System;

namespace ELLEDEX.Framework.Utils
{
    public class VersionInfo
    {
        public VersionInfo()
        {

        }

        #region VersionInfo

        public static Version GetVersion(string version)
        {
            if(version == null  || version.Trim().Length == 0)
                return new Version(1, 0, 0, 0);
            
            try
            {
                return new Version(version);
            }
            catch
            {
                return new Version(1, 0, 0, 0);
            }
        }

        public static bool IsUpToDate(string currentVersion, string latestVersion)
        {
            return IsUpToDate(GetVersion(currentVersion), GetVersion(latestVersion));
        }

        public static bool IsUpToDate(Version currentVersion, Version latestVersion)
        {
            // Parts are compared in the order Major, Minor, Build, Revision. The first larger part
            // decides, and equal versions count as up to date. "1.2" leaves Build at -1, so it is
            // older than "1.2.0".
            if (currentVersion.Major < latestVersion.Major) return false;
            else if (currentVersion.Major == latestVersion.Major)
            {
                if (currentVersion.Minor < latestVersion.Minor) return false;
                else if (currentVersion.Minor == latestVersion.Minor)
                {
                    if (currentVersion.Build < latestVersion.Build) return false;
                    else if (currentVersion.Build == latestVersion.Build)
                    {
                        if (currentVersion.Revision < latestVersion.Revision) return false;
                    }
                }
            }
            return true; 
        }
        #endregion
    }
}
