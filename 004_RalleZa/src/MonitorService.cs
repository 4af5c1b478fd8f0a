using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.ServiceProcess;
using System.Threading;

public sealed partial class MonitorService : ServiceBase, RalleZa.Types.IRuleChecker, INotificationFilter, IErrorReporter, RalleZa.CommandHandlers.Automation.ICommandService, IDisposable
{
    private static MonitorService instance;
    private static DateTime? lastCheckTime;
    private static RalleZa.Service.Configuration.FileFolderWatcher fileWatcher;
    private static DateTime? lastInfoTimestamp;
    private DateTime? lastSmartCheck;
    private DateTime? lastHourlyCheck;
    private DateTime? lastCredentialInstallAttempt;
    private IManagedService fipsProxyHost;
    private CommunicationRequestManager requestManager;
    private ZendeskNotifier cpuMonitor;
    private PagerDutyNotifier pagerDutyClient;
    private SyslogNotifier alertRouter;
    private NotificationManager notificationFilter;
    private RalleZa.CommandHandlers.Communication.IServer communicationServer;
    private RalleZa.CommandHandlers.Communication.IUserServer userServer;
    private Thread commandThread;
    private Thread listenerThread;
    private bool serverStarting;
    private bool userServerStarting;
    private Thread userSessionThread;
    private Thread remoteDesktopThread;
    private bool running;
    private bool refreshOnSession;
    private bool commandTasksRunning;
    private bool userCommandTasksRunning;
    private RalleZa.Service.Configuration.ModuleDownloader moduleDownloader;
    private RalleZa.Service.Configuration.Management.VMware.ConnectionWithNotification vmwareConnection;
    private RalleZa.Service.Configuration.Management.XenServer.Connection xenServerConnection;
    private RalleZa.Service.Configuration.RemovableDiskWatcher removableDiskWatcher;
    private RalleZa.Service.Configuration.ComputerStatisticsData computerStatistics;
    private RalleZa.Service.Configuration.Management.Azure.AzureManager azureManager;
    private RalleZa.Service.Configuration.Management.Amazon.AmazonManager amazonManager;
    private RalleZa.SNMP.Monitor snmpMonitor;
    private RalleZa.WSB.WSBController wsbController;
    private RalleZa.Service.Configuration.Management.SecurityCenter.SecurityCenterController securityCenter;
    private RalleZa.Service.Configuration.Management.Exchange exchangeManager;
    private RalleZa.Service.Configuration.Management.ERA.ERAManager eraManager;
    private RalleZa.Service.Configuration.Management.StorageCraft.StorageCraftManager storageCraftManager;
    private RalleZa.Service.Configuration.Management.WSUS.WSUSManager wsusManager;
    private RalleZa.Types.ServerInfo serverInfo;
    private RalleZa.CommandHandlers.IRuntimeSettings runtimeSettings;
    private RalleZa.Service.Configuration.RemoteControl.IRemoteControlSessionsService remoteControlSessions;
    private RalleZa.Service.Configuration.Interfaces.IServerConfigurationResolver serverConfigResolver;
    private RalleZa.Service.Configuration.Interfaces.IServiceConfigurationService serviceConfiguration;
    private RalleZa.Service.Configuration.Interfaces.ISystemInformationService systemInformation;
    private IRefreshable computerTasks;
    private RalleZa.Service.Configuration.Interfaces.ISystemProcessesService systemProcesses;
    private IFailureCollector statusPoller;
    private IPingHistoryProvider pingHistoryProvider;
    private RalleZa.Service.Configuration.Interfaces.ISystemServicesService systemServices;
    private IRestartable commandQueue;
    private IStatusFlags featureGate;
    private AutomationTaskManager automationTaskRunner;
    private RalleZa.CommandHandlers.Automation.AdHocScriptRunner adHocScriptRunner;
    internal RalleZa.Types.ServerSupportedFeatures SupportedFeatures;
    private CliServerHost probeHelper;
    private readonly IBoolSetter agentAddressConfig;
    private string serverName;
    private static System.Timers.Timer restartTimer;
    private System.Timers.Timer heartbeatTimer;
    private System.Timers.Timer mainTimer;
    private System.Timers.Timer dataCollectionTimer;
    private bool dataCollectionBusy;
    private int cycleCounter;
    private RalleZa.Service.Configuration.Discovery.Interfaces.IDiscoveryManager discoveryManager;
    private RalleZa.Service.Configuration.Discovery.Interfaces.INetworkMonitoringDiscoveryManager networkDiscoveryManager;
    private RalleZa.Service.Configuration.Discovery.Interfaces.IStatusPublisher discoveryStatusPublisher;
    private RalleZa.Service.Configuration.Discovery.Interfaces.IStatusPublisher networkStatusPublisher;
    private DeploymentManager deploymentManager;
    private RalleZa.Service.Configuration.Management.Interfaces.IImpersonationManager impersonationManager;
    private System.Timers.Timer discoveryTimer;
    private bool discoveryScanPending;
    private System.Timers.Timer cleanupTimer;
    private RalleZa.Service.Configuration.Networking.NetworksOrchestrator networkOrchestrator;
    private System.Timers.Timer longIntervalTimer;
    private System.Timers.Timer timer;
    private bool inTimerTick;
    private System.Timers.Timer syslogTimer;
    private System.Timers.Timer startupTimer;
    private System.Timers.Timer debugLogTimer;
    private bool syslogReportRunning;
    private bool syslogReportScheduled;
    private DateTime? lastDriveScan;
    private DateTime? lastBackupCheck;
    private bool cycleInProgress;
    private bool IsCanceled;
    private bool userSessionTaskQueued;
    private bool startupDone;
    private int gcCounter;
    private static ServiceUpdater serviceUpdater;
    private DateTime? LastHealthTime;
    private RalleZa.Service.Configuration.Management.Interfaces.IIISManager iisManager;
    private RalleZa.Service.Configuration.Management.Interfaces.IActiveDirectoryManager activeDirectoryManager;
    private RalleZa.Service.Configuration.Management.Interfaces.IGPOManager gpoManager;
    private List<RalleZa.Service.Configuration.Management.Interfaces.IIISWebSite> webSitesSnapshot;
    private List<RalleZa.Service.Configuration.Management.Interfaces.IIISApplicationPool> appPools;
    private RalleZa.Service.Configuration.Management.SCOM.Manager scomManager;
    private RalleZa.Service.Configuration.DbSQLServerConnection sqlConnection;
    private IAsyncEventReporter moduleUpdater;
    private RemoteSessionManager clientSessionRegistry;
    private RebootPromptController rebootPromptHandler;
    private RemoteSessionController reportScheduler;
    private bool startupNotified;
    private int startupPhase;
    private int emptyRequestCount;
    internal RalleZa.Types.HardDrives CachedHardDrives;
    private string ErrorText;
    private RalleZa.Types.LoggedInUsers currentUsers;
    private readonly IReloadable serviceInventory;
    private RalleZa.Types.HardwareInfo hardwareInfo;
    private RalleZa.Service.Configuration.Management.VM.HyperVManagerWithTimer hyperVManager;
    private RalleZa.Service.Configuration.Management.PrintersManager printersManager;
    protected RalleZa.Service.Configuration.SystemHandlers.WriteFile.IWriteFileHandler writeFileHandler;
    private DateTime? lastApplicationCheck;
    private DateTime? lastSnapshotTime;
    private DateTime? lastIisCheck;
    private bool alarmHandlerAttached;
    private DateTime? lastCleanupTime;
    private static ELLEDEX.Framework.Utils.Log.Simple logger;
    private static int? consoleSessionId;
    private bool IsStopRequested;
    private volatile bool remoteControlRunning;
    private int resyncFaultCount;
    private int expiryCheckFailures;
    private bool stopWhenDone;
    private Thread startupThread;
    private bool isActionPending;
    private Lazy<RalleZa.Service.Configuration.Recording.SessionRecordingManager> recordingManager;
    private Lazy<RdScoreCache> LazyWatcher;
    private Lazy<FileTransferEventReporter> lazyAgentState;
    private Lazy<FileTransferManager> LazyScanner;
    private IRemoteControlQueue serviceContext;
    private Lazy<IRemoteCommandSink> remoteSessionWatcher;
    private Lazy<FileActionHandler> LazyPublisher;
    private Lazy<RegistryUtilities> lazyTaskStore;
    private Lazy<RegistryResultForwarder> lazyTaskQueue;
    private Lazy<RegistryReader> LazyChecker;
    private Lazy<RegistryActionHandler> LazyNotifier;
    private Lazy<RegistrySearcher> LazyCounter;
    private Lazy<RegistryImporter> LazyPoller;
    private Lazy<RegistryFileService> LazyClient;
    private Lazy<ReaderWriterLockGuard> lazyTaskRunner;
    private int remoteDesktopHoldCount;
    private IInitializer alertSender;
    private IPathBuilder archiveBuilder;
    private RalleZa.CommandHandlers.ITrackableCommandHandler trackableCommandHandler;
    internal Autofac.ILifetimeScope lifetimeScope;
    private DateTime lastNotificationSync;
    private int backoffCount;
    private bool policyCheckDue;
    private int policyTaskStarted;
    private readonly Lazy<LifetimeScopeHolder> lazyAkk;
    private readonly Lazy<BackgroundCheckHost> lazyAjx;
    private readonly Lazy<DeferredServiceHost> lazyAlg;
    private System.ComponentModel.IContainer components;
    private AgentInstallTask ConfigStoreField;
    private bool IsLoaded;
    private RalleZa.Service.Configuration.Interfaces.IPatchManagementHistoryService patchHistoryService;
    private RalleZa.Service.Configuration.IWindowsUpdates windowsUpdates;
    private DateTime? lastUpdateCheck;
    private ContainerHost lazyAlb;
    /// <summary>
    /// Starts as true so the first check after start-up is skipped.
    /// </summary>
    private bool skipNextCheck = true;
    private readonly Dictionary<IPAddress, RalleZa.Service.Configuration.Networking.ICMP.ICMPListener> icmpListeners = new Dictionary<IPAddress, RalleZa.Service.Configuration.Networking.ICMP.ICMPListener>();
    /// <summary>
    /// -1 means no ping result has been recorded yet.
    /// </summary>
    private int lastPingResult = -1;
    private readonly CancellationTokenSource cancellationSource = new CancellationTokenSource();
    private RalleZa.Service.Configuration.CountersReader countersReader = new RalleZa.Service.Configuration.CountersReader();
    private bool forceNotificationRefresh = true;
    private List<ServiceController> serviceControllers = new List<ServiceController>();
    private Hashtable hashtableCache = new Hashtable();
    /// <summary>
    /// Default timer intervals in seconds and minutes; maxPollSeconds may be lowered to 10 in the
    /// constructor.
    /// </summary>
    private int intervalSeconds = 5;
    private int maxPollSeconds = 15;
    private int longIntervalMinutes = 30;
    private Hashtable consoleSessions = new Hashtable();
    private Hashtable powerShellSessions = new Hashtable();
    private List<int> cpuHistory = new List<int>();
    private List<int> finishedIds = new List<int>();
    private List<List<RalleZa.Types.NetworkStatus>> networkHistory = new List<List<RalleZa.Types.NetworkStatus>>();
    private RalleZa.Service.Configuration.PortCheck portChecker = new RalleZa.Service.Configuration.PortCheck();
    private RalleZa.Types.PortStatuses portStatuses = new RalleZa.Types.PortStatuses(true);
    private Hashtable portDownSince = new Hashtable();
    private readonly IEventLogWriter eventLog = new EventLogWriter();
    private List<RalleZa.Types.HardwareInfo> hardwareHistory = new List<RalleZa.Types.HardwareInfo>();
    private RalleZa.Types.UnitOfMeasure unitOfMeasure = RalleZa.Types.UnitOfMeasure.Metric;
    private Hashtable lastAlertTimes = new Hashtable();
    private Hashtable stopTimes = new Hashtable();
    private ConcurrentDictionary<string, DateTime?> lastNotifiedTimes = new ConcurrentDictionary<string, DateTime?>();
    private RalleZa.Service.Configuration.UserChatManager userChatManager = new RalleZa.Service.Configuration.UserChatManager();
    private RalleZa.Service.Configuration.SSLCertificatesChecker sslCertificatesChecker = new RalleZa.Service.Configuration.SSLCertificatesChecker(RalleZa.Service.Configuration.RuntimeSettings.NotificationOnSSLCertificateExpirationDays);
    private RalleZa.Service.Configuration.WebUrlChecker webUrlChecker = new RalleZa.Service.Configuration.WebUrlChecker();
    private RalleZa.Service.Configuration.SystemHandlers.CloseApplicationHandler closeApplicationHandler = new RalleZa.Service.Configuration.SystemHandlers.CloseApplicationHandler();
    internal Lazy<RalleZa.Service.Configuration.ScheduledTaskController> lazyScheduledTasks = new Lazy<RalleZa.Service.Configuration.ScheduledTaskController>();
    private Hashtable lastNotificationTimes = new Hashtable();
    private ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper> deviceLastSeen = new ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper>();
    private ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper> deviceLastReply = new ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper>();
    private ELLEDEX.Framework.Common.ConcurrentList<string, object> deviceState = new ELLEDEX.Framework.Common.ConcurrentList<string, object>();
    private ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper> deviceLastAlert = new ELLEDEX.Framework.Common.ConcurrentList<string, ELLEDEX.Framework.Common.DateTimeWrapper>();
    private ELLEDEX.Framework.Common.ConcurrentList<string, string> errorNotificationIds = new ELLEDEX.Framework.Common.ConcurrentList<string, string>();
    private ELLEDEX.Framework.Common.ConcurrentList<string, string> recoveryNotificationIds = new ELLEDEX.Framework.Common.ConcurrentList<string, string>();
    private Hashtable pingResults2 = new Hashtable();
    private Hashtable ruleFiredTimes = new Hashtable();
    private DateTime lastCheckTime2 = DateTime.MinValue;
    private RalleZa.Service.Configuration.RD.RcAgentWrapperManager rcAgentManager = new RalleZa.Service.Configuration.RD.RcAgentWrapperManager();
    private object syncLock = new object();
    private readonly RalleZa.Service.Configuration.IWakeOnLanMagicPacketSender wakeOnLanSender = new RalleZa.Service.Configuration.WakeOnLanMagicPacketSender();
    private DateTime lastErrorReportUtc = DateTime.MinValue;
    private ServiceActionSelector pingSettings = new ServiceActionSelector();

    private static bool isRunningA = false;
    private static bool isDisabled = false;
    private static bool pluginLoadRunning = false;
    private static bool pluginCheckRunning = false;
    private static bool legacyLoginUninstalled = false;
    private static ELLEDEX.Framework.Common.ConcurrentList<string, RalleZa.Types.PingResponseResult> pingResults = new ELLEDEX.Framework.Common.ConcurrentList<string, RalleZa.Types.PingResponseResult>();
    private static ELLEDEX.Framework.Common.ConcurrentList<string, List<long>> latencySamples = new ELLEDEX.Framework.Common.ConcurrentList<string, List<long>>();
    /// <summary>
    /// The job-state map is created on first use and then shared by all instances, since the field
    /// is static.
    /// </summary>
    private static Lazy<ConcurrentDictionary<int, bool>> jobStates = new Lazy<ConcurrentDictionary<int, bool>>(() => new ConcurrentDictionary<int, bool>());
    private static System.Collections.Generic.List<RalleZa.Client.ClientPlugin> clientPlugins = new System.Collections.Generic.List<RalleZa.Client.ClientPlugin>();
    private static string computerInfoHash = null;
    /// <summary>
    /// Upper bound on the cycle counter.
    /// </summary>
    private static readonly int cycleLimit = 720;
    private static bool statisticsRunning = false;
    private static bool commandRunning = false;
    private static int failedUpdateAttempts = 0;
    private static bool updateInProgress = false;
    private static List<RalleZa.Types.ErrorCode> errorCodes = new List<RalleZa.Types.ErrorCode>();
    /// <summary>
    /// Number of polls before backoff takes effect.
    /// </summary>
    private static readonly int pollBackoffThreshold = 5;
    internal static int historyLength = 50;
    internal static bool OnlineRegistered = false;

    /// <summary>
    /// Commands that are handled as automation work.
    /// </summary>
    private static readonly IList<RalleZa.Types.Command> automationCommands = new List<RalleZa.Types.Command>()
    {
        RalleZa.Types.Command.ExecuteAutomationTask,
        RalleZa.Types.Command.StopAutomationTask,
        RalleZa.Types.Command.ExecuteScript,
        RalleZa.Types.Command.StopScript,
        RalleZa.Types.Command.GetAutomationTasksStatus,
        RalleZa.Types.Command.RunAdHocScript,
        RalleZa.Types.Command.ExecuteWorkflow
    };

    /// <summary>
    /// A subset of the automation commands, limited to executing a task or a workflow.
    /// </summary>
    private static readonly IList<RalleZa.Types.Command> allowedCommands = new List<RalleZa.Types.Command>()
    {
        RalleZa.Types.Command.ExecuteAutomationTask,
        RalleZa.Types.Command.ExecuteWorkflow
    };

    public MonitorService()
    {
        // Power and session events are enabled before anything else in construction so that the
        // service base is set up to receive them once the service starts.
        CacheCapabilities();
        EnableTls12();

        this.writeFileHandler = new RalleZa.Service.Configuration.SystemHandlers.WriteFile.WriteFileHandler(GetRequestManager, new RuntimeSettingsAdapter());
        this.ServiceName = RalleZa.GlobalBrandConfig.Instance.WindowsServiceName;

        // Fast-refresh customers get a shorter maximum poll interval, 10 seconds instead of the
        // default 15.
        if (RalleZa.Service.Configuration.CustomerSettings.ACTIVE_CONFIGURATION.FastRefresh)
            this.maxPollSeconds = 10;

        // These hosts are created lazily and receive this instance, so they must not be resolved
        // before construction finishes.
        this.lazyAjx = new Lazy<BackgroundCheckHost>(() => new BackgroundCheckHost(this));
        this.lazyAlg = new Lazy<DeferredServiceHost>(() => new DeferredServiceHost(this));
        this.lazyAkk = new Lazy<LifetimeScopeHolder>(() => new LifetimeScopeHolder(this));

        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.CoreReportData>(new CoreReportCollector());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.DrivesUsageData>(new DriveUsageCollector());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.NetworksUsageData>(new NetworkUsageReporter());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.NetworkIPData>(new NetworkIpCollector());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.Assets>(new AssetsReportModule());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.ApplicationsData>(new ApplicationsModule());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.SecurityApplicationsData>(new SecurityApplicationsCollector());
        ReportStatisticsCache.Register<RalleZa.Types.Reporting.Data.UserAccountsData>(new UserAccountsReporter());

        // The static instance is published here, before the remaining fields are assigned, so
        // anything calling GetInstance during the rest of the constructor sees a partly built
        // service.
        SetInstance(this);

        // The report dispatcher is created first because the remote session manager below depends
        // on it.
        this.moduleUpdater = new ReportEventDispatcher(ForwardRemoteControlEvent, new ComponentFactory(), EncryptedEventStore.ListStoredQueueNames);
        this.serviceContext = new RemoteControlRequestCache();
        this.remoteSessionWatcher = new Lazy<IRemoteCommandSink>(CreateContextAdapter);
        // The session manager and the controller after it share the same dispatcher, command sink
        // and RC agent manager, so these fields must be set before either is constructed.
        this.clientSessionRegistry = new RemoteSessionManager(this.moduleUpdater, new LocalAccountManager(), this.remoteSessionWatcher, this.rcAgentManager, IsFeatureEnabled,
            (RalleZa.Types.ErrorCode code, Exception ex) => HandleErrorCode(code, ex));
        this.reportScheduler = new RemoteSessionController(this.clientSessionRegistry, this.serviceContext, GetRequestManager2);
        this.serviceInventory = new EventLogWatchService(this, this);
        this.recordingManager = new Lazy<RalleZa.Service.Configuration.Recording.SessionRecordingManager>(CreateSessionRecordingManager);
        this.LazyWatcher = new Lazy<RdScoreCache>();
        this.lazyAgentState = new Lazy<FileTransferEventReporter>();
        // The file transfer manager and the registry importer share one event reporter through the
        // same lazy.
        this.LazyScanner = new Lazy<FileTransferManager>(() => new FileTransferManager(this.lazyAgentState.Value));
        this.LazyPublisher = new Lazy<FileActionHandler>(() => new FileActionHandler(new FileActionValidator(), new FileActionReporter()));
        this.lazyTaskStore = new Lazy<RegistryUtilities>();
        this.lazyTaskQueue = new Lazy<RegistryResultForwarder>();
        this.lazyTaskRunner = new Lazy<ReaderWriterLockGuard>();
        // The registry reader, searcher and importer all share the same utilities, forwarder and
        // lock guard, because each lazy returns a single value; the searcher is additionally given
        // 100.
        this.LazyChecker = new Lazy<RegistryReader>(() => new RegistryReader(this.lazyTaskStore.Value, this.lazyTaskQueue.Value, this.lazyTaskRunner.Value));
        this.LazyNotifier = new Lazy<RegistryActionHandler>(CreateTaskFactory);
        this.LazyCounter = new Lazy<RegistrySearcher>(() => new RegistrySearcher(this.lazyTaskStore.Value, this.lazyTaskQueue.Value, this.lazyTaskRunner.Value, 100));
        this.LazyPoller = new Lazy<RegistryImporter>(() => new RegistryImporter(this.lazyTaskStore.Value, this.lazyTaskQueue.Value, this.lazyTaskRunner.Value, this.lazyAgentState.Value));
        this.LazyClient = new Lazy<RegistryFileService>(CreateTaskHost);
        this.agentAddressConfig = new AgentCommunicationRefresher(GetUpdateRequestManager);
    }

    /// <summary>
    /// Returns the instance registered during construction, or null before any MonitorService has
    /// been built.
    /// </summary>
    internal static MonitorService GetInstance()
    {
        return instance;
    }

    private static void SetInstance(MonitorService service)
    {
        instance = service;
    }

    /// <summary>
    /// Checks if the main function of the service has been stopped.
    /// </summary>
    /// <returns>"True" if the main function of the service is either stopped or in the process of stopping;<br/>
    /// otherwise, "false".</returns>
    private bool ShouldStop()
    {
        // Reports "stop" while a remote-control session holds the service as well as after a stop
        // request, so long-running work yields in both cases; callers must not treat a true result
        // as meaning the service is shutting down.
        return this.IsStopRequested || this.remoteControlRunning;
    }

    /// <summary>
    /// Determines whether the service is currently in stop mode.
    /// </summary>
    /// <returns>"True" if the service is in stop mode;<br/>
    /// otherwise, "false".</returns>
    private bool IsCancelled()
    {
        return this.IsCanceled;
    }

    /// <summary>
    /// Cancels all the executions related to the service, and allows to control whether the service is stopping or not.
    /// </summary>
    /// <param name="isInStopMode">The new value that indicates whether the service is going to stop or has already stopped, or if no stop is being processed.</param>
    private void SetCancelled(bool isInStopMode)
    {
        // The flag can be cleared again, but the token source is only ever cancelled, never reset,
        // so once a stop has been entered every token handed out by GetCancellationToken stays
        // cancelled for the life of this instance.
        this.IsCanceled = isInStopMode;

        // Cancellation runs only on entering stop mode; passing false clears the flag without
        // touching tokens already observed by running work.
        if (isInStopMode)
            this.cancellationSource.Cancel();
    }

    /// <summary>
    /// For current class.
    /// </summary>
    private System.Threading.CancellationToken GetCancellationToken()
    {
        return this.cancellationSource.Token;
    }

    /// <summary>
    /// Activation TLS1.1 and TLS 1.2 protocols if available
    /// </summary>
    private static void EnableTls12()
    {
        try
        {
            // The bitwise OR adds TLS 1.1 and 1.2 to whatever protocols are already enabled
            // instead of replacing them, so servers that still negotiate an older protocol keep
            // working.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }
        catch (Exception ex)
        {
            // On a framework that lacks these enum values or rejects the setting, the failure is
            // only logged so that service construction continues with the default protocols.
            LogException(ex);
        }
    }

    private System.ServiceProcess.ServiceController FindWindowsService()
    {
        try
        {
            // Scans the cached controller list rather than querying the service manager each time,
            // so the result reflects the cache as it stands.
            System.ServiceProcess.ServiceController[] services = GetServiceControllers();

            foreach (System.ServiceProcess.ServiceController service in services)
            {
                // Matched on the exact, case-sensitive branded service name.
                if (service.ServiceName == RalleZa.GlobalBrandConfig.Instance.WindowsServiceName)
                    return service;
            }
        }
        catch (Exception ex)
        {
            // Any failure, whether in the lookup or in reading a controller, is logged and results
            // in null, the same result as when no service matches.
            LogException(ex);
        }

        return null;
    }
}
