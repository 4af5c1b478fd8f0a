using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.Integrations.Obvenia;
using ProxySettings = ELLEDEX.Framework.Utils.Net.ProxySettings;

/// <summary>
/// Installs the endpoint backup agent the server names: downloads its installer (through the
/// agent's proxy settings), runs it quietly and reports each step and the outcome through the
/// install reporter; the installed agent's identity is read by the auth provider and mapped by the
/// status mapper. One install runs at a time, on its own thread; while it runs its arguments are
/// kept in the state file beside the agent, so an install that a restart cut short starts again.
/// </summary>
internal sealed class ObveniaAgentInstaller : IDisposable
{
    /// <summary>
    /// The running install's state file, and the key of its last reported status in the cache.
    /// </summary>
    internal static readonly string installerStateFileName = "ObveniaAgentInstallerState.json";

    /// <summary>
    /// The downloaded installer's name, without its extension.
    /// </summary>
    internal static readonly string installerFileName = "ObveniaAgentInstaller";

    private const string InstallParameters = "/quiet /norestart";

    private const int RebootRequiredExitCode = 3010;

    private readonly IAuthProvider authProvider;
    private readonly IInstallReporter reporter;
    private readonly IStatusMapper statusMapper;
    private readonly ILogger logger;
    private readonly bool useDefaultSystemProxy;
    private readonly ProxySettings proxySettings;
    private readonly object lockObject = new object();
    private CancellationTokenSource cancellation = new CancellationTokenSource();
    private Thread worker;

    public ObveniaAgentInstaller(IAuthProvider authProvider, IInstallReporter reporter, IStatusMapper statusMapper, ILogger logger,
        bool useDefaultSystemProxy, ProxySettings proxySettings)
    {
        this.authProvider = authProvider ?? throw new ArgumentNullException(nameof(authProvider));
        this.reporter = reporter ?? throw new ArgumentNullException(nameof(reporter));
        this.statusMapper = statusMapper ?? throw new ArgumentNullException(nameof(statusMapper));
        this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
        this.useDefaultSystemProxy = useDefaultSystemProxy;
        this.proxySettings = proxySettings;
    }

    private static string StateFilePath => Path.Combine(RuntimeSettings.StartPath, installerStateFileName);

    public bool IsInstallRunning()
    {
        return worker != null && worker.IsAlive;
    }

    /// <summary>
    /// Starts the install unless one runs.
    /// </summary>
    public void StartInstall(AgentInstallTaskArguments arguments)
    {
        if (arguments == null || string.IsNullOrWhiteSpace(arguments.AgentDownloadUrl))
        {
            throw new ArgumentException("The agent's download address is missing", nameof(arguments));
        }

        lock (lockObject)
        {
            if (IsInstallRunning())
            {
                logger.LogDebug("An endpoint backup agent install is running; the new request is ignored.");
                return;
            }

            File.WriteAllText(StateFilePath, JsonConvert.SerializeObject(arguments));
            CancellationToken token = cancellation.Token;
            worker = new Thread(() => Install(arguments, token)) { IsBackground = true };
            worker.Start();
        }
    }

    /// <summary>
    /// Starts again the install whose state file a restart left behind.
    /// </summary>
    public void StartPendingInstall()
    {
        if (!File.Exists(StateFilePath))
        {
            return;
        }

        logger.LogDebug("Resuming the endpoint backup agent install.");
        StartInstall(JsonConvert.DeserializeObject<AgentInstallTaskArguments>(File.ReadAllText(StateFilePath)));
    }

    /// <summary>
    /// Cancels the running install and waits for it (5 seconds at most); its state file stays.
    /// </summary>
    public void StopWorker()
    {
        cancellation.Cancel();
        worker?.Join(5000);
    }

    public void Dispose()
    {
        StopWorker();
        cancellation.Dispose();
    }

    private void Install(AgentInstallTaskArguments arguments, CancellationToken token)
    {
        string installerPath = Path.Combine(Path.GetTempPath(), installerFileName + Path.GetExtension(new Uri(arguments.AgentDownloadUrl).AbsolutePath));
        try
        {
            reporter.ReportInstallStatus(ObveniaAgentInstallStatus.INF_AGENT_FILE_DOWNLOADING, null, null);
            using (var client = new WebClient())
            {
                if (proxySettings != null)
                {
                    client.Proxy = new WebProxy(proxySettings.Server, proxySettings.Port) { Credentials = new NetworkCredential(proxySettings.Username, proxySettings.Password) };
                }
                else if (useDefaultSystemProxy)
                {
                    client.Proxy = WebRequest.DefaultWebProxy;
                }

                client.DownloadFile(arguments.AgentDownloadUrl, installerPath);
            }

            token.ThrowIfCancellationRequested();
            reporter.ReportInstallStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALLING, null, null);
            int exitCode = RunInstaller(installerPath, token);
            token.ThrowIfCancellationRequested();

            if (exitCode != 0 && exitCode != RebootRequiredExitCode)
            {
                reporter.ReportInstallStatus(ObveniaAgentInstallStatus.InstallationFailed, null, "The installer ended with exit code " + exitCode);
            }
            else
            {
                TextValueHolder agent = authProvider.GetAuthTokenAsync(token);
                if (exitCode == RebootRequiredExitCode)
                {
                    reporter.ReportInstallStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALLED_REBOOT_REQUIRED, agent, null);
                }
                else
                {
                    reporter.ReportStatus(statusMapper.MapStatus(agent));
                }
            }

            File.Delete(StateFilePath);
        }
        catch (OperationCanceledException)
        {
            logger.LogDebug("The endpoint backup agent install was cancelled.");
        }
        catch (Exception ex)
        {
            logger.LogDebug(ex.ToString());
            reporter.ReportInstallStatus(ObveniaAgentInstallStatus.InstallationFailed, null, ex.Message);
            File.Delete(StateFilePath);
        }
        finally
        {
            File.Delete(installerPath);
        }
    }

    /// <summary>
    /// A Windows Installer package runs through msiexec, anything else as a program.
    /// </summary>
    private static int RunInstaller(string installerPath, CancellationToken token)
    {
        bool isPackage = string.Equals(Path.GetExtension(installerPath), ".msi", StringComparison.OrdinalIgnoreCase);
        var startInfo = new ProcessStartInfo(isPackage ? "msiexec" : installerPath, (isPackage ? "/i \"" + installerPath + "\" " : string.Empty) + InstallParameters)
        {
            UseShellExecute = false,
            CreateNoWindow = true
        };
        using (Process process = Process.Start(startInfo))
        {
            while (!process.WaitForExit(1000))
            {
                if (token.IsCancellationRequested)
                {
                    process.Kill();
                    token.ThrowIfCancellationRequested();
                }
            }

            return process.ExitCode;
        }
    }
}
