using System;

namespace RalleZa.Types
{
    /// <summary>
    /// The product release the programs belong to: the product version with the release number as
    /// its fourth part.
    /// </summary>
    public static class ReleaseVersion
    {
        public static readonly Version CurrentVersion = new Version(GlobalBuildConfig.ProductVersion + "." + GlobalBuildConfig.ProductReleaseVersion);

        public static string CurrentVersionText => CurrentVersion.ToString();
    }
}
