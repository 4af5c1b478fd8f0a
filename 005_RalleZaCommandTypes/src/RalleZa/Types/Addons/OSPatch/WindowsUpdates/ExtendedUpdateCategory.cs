namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    /// <summary>
    /// Update categories a Category rule can name. Numbers 10 to 14 are the Windows 11 categories:
    /// a Windows11 rule matches an update in any of them.
    /// </summary>
    public enum ExtendedUpdateCategory
    {
        Unclassified = 0,
        Applications = 1,
        Connectors = 2,
        CriticalUpdates = 3,
        DefinitionUpdates = 4,
        DeveloperKits = 5,
        Drivers = 6,
        FeaturePacks = 7,
        Guidance = 8,
        SecurityUpdates = 9,
        Windows11 = 10,
        ServicePacks = 15,
        Tools = 16,
        UpdateRollups = 17,
        Updates = 18,
        Upgrades = 19
    }
}
