using System.IO;
using RalleZa.Addons.Webroot;

/// <summary>
/// The add-on manager's start-up and shut-down steps, under the hidden names that Launcher calls.
/// Start-up sets up the Webroot side that AppContext serves: the Webroot agent's pipe, and its
/// installer "WebrootInstaller.exe" beside the add-on manager. Shut-down lets it go.
/// </summary>
internal static class Bootstrap
{
    /// <summary>
    /// Null before start-up and after shut-down; Webroot calls then fail with an error result.
    /// </summary>
    public static WebrootManager Webroot { get; private set; }

    public static void aq(Logger logger, bool debug)
    {
        logger.Log("Manager", "Starting...");
        Webroot = new WebrootManager(Path.Combine(@"\\.\pipe", "WebrootAgent"),
            Path.Combine(Launcher.GetAppDirectory(), "WebrootInstaller.exe"), new WebrootLoggingFacade(logger));
    }

    public static void aq()
    {
        Webroot = null;
    }
}
