/*
 * Starts the manager: reads --debug and --pid from the command line, picks a file or discarding
 * logger, calls Bootstrap.aq, initializes BitdefenderService on a named pipe, then runs the
 * message loop on an AppContext until Stop disposes it and exits. Failures in the bootstrap and
 * service steps are logged and do not stop the launch. GetAppDirectory and GetAgentProcessId
 * expose values to other classes, such as FileLogger.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

internal static class Launcher
{
    private static AppContext context;

    private static Logger logger;

    private static string appDirectory;

    private static int agentProcessId;

    private static void Main(string[] args)
    {
        var debug = false;
        foreach (var arg in args)
        {
            if (string.IsNullOrWhiteSpace(arg)) continue;

            var lower = arg.ToLowerInvariant();
            // Case is ignored and the flag may sit anywhere in the argument; one argument holding
            // both flags only sets debug, because the checks are exclusive.
            if (lower.Contains("--debug"))
            {
                debug = true;
            }
            else if (lower.Contains("--pid"))
            {
                var index = lower.IndexOf("--pid", StringComparison.InvariantCultureIgnoreCase);
                if (index != -1)
                {
                    // Skips "--pid" and the one character after it, as in "--pid=1234", so the
                    // value is read from that offset onward.
                    index += 6;
                    if (index < arg.Length)
                    {
                        var value = arg.Substring(index);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            value = value.Trim();
                            // The agent's process id; a bad value is ignored silently.
                            int.TryParse(value, out agentProcessId);
                        }
                    }
                }
            }
        }

        logger = CreateLogger(debug);
        // Registered before the startup steps so exceptions that escape later are still logged;
        // the handler logs but does not keep the process alive.
        AppDomain.CurrentDomain.UnhandledException += (sender, eventArgs) =>
        {
            var exception = (System.Exception) eventArgs.ExceptionObject;
            logger.Log("Manager", exception);
        };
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
            // The pipe path is \\.\pipe joined with two looked-up segments.
            var pipePath = Path.Combine(@"\\.\pipe", StringLookup.ci(-864428375),
                StringLookup.ci(-864428353));
            BitdefenderService.Initialize(pipePath, logger);
        }
        catch (System.Exception ex)
        {
            logger.Log("Manager", ex);
        }

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The using block disposes the context after Application.Run returns; Stop also disposes
        // it directly.
        using (context = new AppContext(logger))
        {
            Application.Run(context);
        }
    }

    public static void Stop()
    {
        logger?.Log("Manager", "Exiting...");

        context.Dispose();

        try
        {
            // A FileNotFoundException from this call is ignored silently; any other exception is
            // logged.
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
        // The first result is cached, including an empty string, so the assembly lookup runs only
        // once.
        if (appDirectory != null) return appDirectory;

        var assemblyName = Assembly.GetExecutingAssembly().GetName();
        // Stays empty when there is no CodeBase, so file names combined with it resolve relative
        // to the working directory.
        var directory = string.Empty;
        if (!string.IsNullOrWhiteSpace(assemblyName.CodeBase))
        {
            var codeBaseDirectory = Path.GetDirectoryName(new Uri(assemblyName.CodeBase).LocalPath);
            if (!string.IsNullOrWhiteSpace(codeBaseDirectory))
            {
                // The local path of the CodeBase URI's folder, e.g. "file:///C:/app/x.exe" gives
                // "C:\app", then a trailing separator is added.
                directory = codeBaseDirectory;
                if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString())) directory += Path.DirectorySeparatorChar;
            }
        }

        appDirectory = directory;
        return directory;
    }

    /// <summary>
    /// The agent's process id given by --pid, or 0 when none was given.
    /// </summary>
    public static int GetAgentProcessId()
    {
        return agentProcessId;
    }

    private static Logger CreateLogger(bool debug)
    {
        Logger result;
        // Without --debug nothing is written anywhere; with it, output goes to the log file.
        if (!debug)
        {
            result = new NullLogger();
            return result;
        }

        result = new FileLogger();
        return result;
    }
}
