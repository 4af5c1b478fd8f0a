using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.Addons;
using RalleZa.CommandTypes.Addons.Webroot;
using RalleZa.CommandTypes.Operations;

/// <summary>
/// The add-on manager's message loop, with no window. It serves IAddonsServer to the agent at
/// ServiceUtils.ADDON_MANAGER_ENDPOINT, and the process ends through Launcher.Stop when the agent
/// asks it to stop or when the agent process given by --pid is gone.
/// </summary>
[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
internal sealed class AppContext : ApplicationContext, IAddonsServer
{
    private const int AgentCheckInterval = 1000;

    private readonly Logger logger;

    private readonly ServiceHost host;

    private readonly System.Threading.Timer agentWatch;

    public AppContext(Logger logger)
    {
        this.logger = logger;
        this.host = new ServiceHost(this);
        this.host.AddServiceEndpoint(typeof(IAddonsServer), ServiceUtils.GetNamedPipeBinding(), ServiceUtils.ADDON_MANAGER_ENDPOINT);
        this.host.Open();
        logger.Log("Manager", "Listening on " + ServiceUtils.ADDON_MANAGER_ENDPOINT);

        var agentProcessId = Launcher.GetAgentProcessId();
        if (agentProcessId > 0)
        {
            this.agentWatch = new System.Threading.Timer(_ => this.CheckAgent(agentProcessId), null, AgentCheckInterval, AgentCheckInterval);
        }
    }

    /// <summary>
    /// Stops once the agent process has exited or its id names no process.
    /// </summary>
    private void CheckAgent(int agentProcessId)
    {
        try
        {
            using (var agent = Process.GetProcessById(agentProcessId))
            {
                if (!agent.HasExited)
                {
                    return;
                }
            }
        }
        catch (ArgumentException)
        {
        }
        this.agentWatch.Change(Timeout.Infinite, Timeout.Infinite);
        this.logger.Log("Manager", "The agent process " + agentProcessId + " is gone.");
        Launcher.Stop();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.agentWatch?.Dispose();
            try
            {
                this.host.Close();
            }
            catch (Exception)
            {
                this.host.Abort();
            }
        }
        base.Dispose(disposing);
    }

    public void Authenticate()
    {
        this.logger.Log("Manager", "Client connected.");
    }

    /// <summary>
    /// Answers first: the host is closed on another thread once this call has returned.
    /// </summary>
    public void Stop()
    {
        ThreadPool.QueueUserWorkItem(_ => Launcher.Stop());
    }

    public MaintenanceResult WebrootInstall(string key, string group, out string error)
    {
        var result = Run("WebrootInstall", () =>
        {
            var exitCode = Bootstrap.Webroot.Install(key, group);
            var rebootRequired = exitCode == RalleZa.Addons.Webroot.WebrootManager.RebootRequiredExitCode;
            var failed = exitCode != 0 && !rebootRequired;
            return new MaintenanceResult
            {
                ExitCode = exitCode,
                RebootRequired = rebootRequired,
                IsError = failed,
                ErrorMessage = failed ? "The installer exited with code " + exitCode + "." : null
            };
        });
        error = result.ErrorMessage;
        return result;
    }

    public MaintenanceResult WebrootUninstall(string action, string error)
    {
        return Run("WebrootUninstall", () =>
        {
            Bootstrap.Webroot.Uninstall(action);
            return new MaintenanceResult();
        });
    }

    public OperationResult WebrootDeepScan()
    {
        return Run("WebrootDeepScan", () =>
        {
            Bootstrap.Webroot.DeepScan();
            return new OperationResult();
        });
    }

    public OperationResult WebrootCleanup()
    {
        return Run("WebrootCleanup", () =>
        {
            Bootstrap.Webroot.Cleanup();
            return new OperationResult();
        });
    }

    public OperationResult WebrootUpdate()
    {
        return Run("WebrootUpdate", () =>
        {
            Bootstrap.Webroot.Update();
            return new OperationResult();
        });
    }

    public BooleanResult WebrootIsInstalled()
    {
        return Run("WebrootIsInstalled", () => new BooleanResult { Result = Bootstrap.Webroot.IsInstalled() });
    }

    public Status WebrootGetStatus()
    {
        return Run("WebrootGetStatus", () => Bootstrap.Webroot.GetStatus());
    }

    public Threats WebrootGetActiveThreats()
    {
        return Run("WebrootGetActiveThreats", () => new Threats { Files = Bootstrap.Webroot.GetActiveThreats().ConvertAll(ThreatMapper.ToCommandThreat) });
    }

    public Threats WebrootGetHistoryThreats()
    {
        return Run("WebrootGetHistoryThreats", () => new Threats { Files = Bootstrap.Webroot.GetHistoryThreats().ConvertAll(ThreatMapper.ToCommandThreat) });
    }

    public IntegerResult WebrootGetActiveThreatsNumber()
    {
        return Run("WebrootGetActiveThreatsNumber", () => new IntegerResult { Result = Bootstrap.Webroot.GetActiveThreatsNumber() });
    }

    /// <summary>
    /// The installer gets the second value as its arguments.
    /// </summary>
    public OperationResult BitdefenderInstall(string installerPath, string logFilePath)
    {
        return BitdefenderService.Install(installerPath, logFilePath);
    }

    public BooleanResult BitdefenderUninstall()
    {
        return BitdefenderService.Uninstall();
    }

    public BooleanResult BitdefenderIsInstalled()
    {
        return BitdefenderService.IsInstalled();
    }

    public BooleanResult BitdefenderIsUpToDate()
    {
        return BitdefenderService.IsUpToDate();
    }

    public OperationResult BitdefenderStartUpdate()
    {
        return BitdefenderService.StartUpdate();
    }

    public OperationResult BitdefenderStartQuickScan()
    {
        return BitdefenderService.StartQuickScan();
    }

    public OperationResult BitdefenderStartFullScan()
    {
        return BitdefenderService.StartFullScan();
    }

    /// <summary>
    /// Exceptions never escape to the channel; they come back as IsError with the message, and
    /// are logged under the operation's name.
    /// </summary>
    private T Run<T>(string source, Func<T> operation) where T : OperationResult, new()
    {
        try
        {
            return operation();
        }
        catch (Exception exception)
        {
            this.logger.Log(source, exception);
            return new T { IsError = true, ErrorMessage = exception.Message };
        }
    }
}
