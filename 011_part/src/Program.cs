using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

internal static class Launcher
{
    private static AppContext context;

    private static Logger logger;

    private static string appDirectory;

    private static void Main(string[] args)
    {
        var debug = false;
        foreach (var arg in args)
        {
            if (string.IsNullOrWhiteSpace(arg)) continue;

            var lower = arg.ToLowerInvariant();
            // Matching is by substring, so any argument containing "--debug" turns on file
            // logging.
            if (lower.Contains("--debug"))
            {
                debug = true;
            }
            else if (lower.Contains("--pid"))
            {
                var index = lower.IndexOf("--pid", StringComparison.InvariantCultureIgnoreCase);
                if (index != -1)
                {
                    // Skips twelve characters past the start of "--pid", so the value is read from
                    // that offset onward.
                    index += 12;
                    if (index < arg.Length)
                    {
                        var value = arg.Substring(index);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            value = value.Trim();
                            int pid;
                            // The parsed pid is never stored; a bad value is ignored silently.
                            int.TryParse(value, out pid);
                        }
                    }
                }
            }
        }

        // The logger is created before the handler is attached, so errors from that point on can
        // be logged.
        logger = CreateLogger(debug);
        AppDomain.CurrentDomain.UnhandledException += (sender, eventArgs) =>
        {
            var exception = (System.Exception) eventArgs.ExceptionObject;
            logger.Log("Manager", exception);
        };
        // A startup failure is logged but does not stop the service from initializing.
        try
        {
            Bootstrap.aq(logger, debug);
        }
        catch (System.Exception ex)
        {
            logger.Log("Manager", ex);
        }

        try
        {
            var pipePath = Path.Combine(@"\\.\pipe", StringLookup.ci(-864428375),
                StringLookup.ci(-864428353));
            // If this fails the service stays uninitialized and its calls will throw, yet the
            // message loop still starts.
            BitdefenderService.Initialize(pipePath, logger);
        }
        catch (System.Exception ex)
        {
            logger.Log("Manager", ex);
        }

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Run blocks until Application.Exit; leaving the using block disposes the context.
        using (context = new AppContext(logger))
        {
            Application.Run(context);
        }
    }

    public static void Stop()
    {
        logger?.Log("Manager", "Exiting...");

        // Stop assumes Main already created the context; calling it earlier throws.
        context.Dispose();

        try
        {
            Bootstrap.aq();
        }
        catch (FileNotFoundException)
        {
        }
        catch (System.Exception ex)
        {
            logger?.Log("Manager", ex);
        }

        logger?.Log("Manager", "Exited");

        Application.Exit();
    }

    public static string GetAppDirectory()
    {
        // The first result is cached, even an empty string.
        if (appDirectory != null) return appDirectory;

        var assemblyName = Assembly.GetExecutingAssembly().GetName();
        var directory = string.Empty;
        if (!string.IsNullOrWhiteSpace(assemblyName.CodeBase))
        {
            var codeBaseDirectory = Path.GetDirectoryName(assemblyName.CodeBase);
            if (!string.IsNullOrWhiteSpace(codeBaseDirectory))
            {
                // Drops the first six characters of the CodeBase directory, e.g. "file:\C:\app"
                // becomes "C:\app", then a trailing backslash is added.
                directory = codeBaseDirectory.Substring(6);
                if (!directory.EndsWith("\\")) directory += "\\";
            }
        }

        appDirectory = directory;
        return directory;
    }

    private static Logger CreateLogger(bool debug)
    {
        Logger result;
        if (!debug)
        {
            result = new NullLogger();
            return result;
        }

        result = new FileLogger();
        return result;
    }
}
