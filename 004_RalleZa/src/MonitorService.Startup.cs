/*
 * Starts the Windows service. It sends trace output to a log file, turns command-line options into
 * runtime settings and can import an encrypted configuration file. It then adds process-wide
 * handlers for unhandled exceptions and assembly loading, resolves services from the Autofac
 * lifetime scope, and starts the proxy host and request manager. Next it builds a set of
 * System.Timers timers for data collection, the startup and heartbeat cycle, a 15-second
 * maintenance pass, debug-log expiry and longer jobs; each one stops itself or checks a flag so
 * ticks do not overlap. A disabled service or missing credentials makes OnStart return before any
 * timer is created.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using Autofac;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Log;
using RalleZa;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Common;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types.Unexpected.Collect;

#endregion

/// <summary>
///     The main service.
/// </summary>
public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    ///     Called when [start].
    /// </summary>
    /// <param name="args">The arguments.</param>
    protected override void OnStart(string[] args)
    {
        // Stays empty if reading the revision fails, so the banner then ends in a bare dot, for
        // example "(v1.2.)".
        string versionsuffix = "";
        try
        {
            // The log file sits next to the entry assembly. The trace handler below reads this
            // field, so it must be assigned before the handler is attached.
            logger = new Simple(GetEntryPointFolder() + "PCMonitorSRV.log", false);
            // Every failure inside this handler is swallowed, so tracing can never throw back into
            // the code that raised the trace.
            TraceLog.OnTrace += delegate(string source, string message)
            {
                try
                {
                    // Trace lines reach the file only while debug logging is on. The entry added
                    // to the unexpected-event reporter below is recorded either way.
                    if (logger != null && RuntimeSettings.DebugLog)
                    {
                        try
                        {
                            logger.Write("[" + source + "] " + message);
                        }
                        catch
                        {
                        }
                    }

                    // The reporter collects trace messages whether or not the file write above ran
                    // or failed.
                    UnexpectedEventReporter.GetInstance().AddEntry(new EventEntry(source, message));
                }
                catch
                {
                }
            };
            // The framework revision becomes the last part of the version text in the banner
            // below.
            versionsuffix = ELLEDEX.Framework.Utils.Information.Version.Revision.ToString();
        }
        catch
        {
        }

        // Written through LogMessage after the tracing setup, so it still runs if that setup
        // failed.
        LogMessage(GlobalBrandConfig.Instance.ProductName + " (v" + ReleaseVersion.CurrentVersionText + "." + versionsuffix + ")");

        LogMessage(GlobalBrandConfig.Instance.PublisherCopyright + StringResolver.GetString(-3876016));

        string configFile = null;

        string configPassword = null;

        // Options and the configuration file are read only when arguments are passed; an empty or
        // null array leaves the runtime settings as they are.
        if (args != null && args.Length != 0)
        {
            LogMessage("OnStart Arguments:");

            foreach (string argument in args)
            {
                if (argument.StartsWith("-username"))
                {
                    // Ten is the nine characters of "-username" plus one separator, so
                    // "-username=abc" gives "abc". A bare "-username" (9 chars) is reported as
                    // missing, and "-username=" gives an empty value.
                    int prefixLength = 10;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Username value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            LogMessage("- Empty Username value");
                        }
                        else
                        {
                            LogMessage("- Username: " + value + "");
                            RuntimeSettings.AccountUsername = value;
                            // Setting account credentials clears any authentication token. Options
                            // are applied in order, so if a later "-servertoken" follows, the
                            // token wins and the username and password are cleared again.
                            RuntimeSettings.AuthenticationToken = null;
                        }
                    }
                }
                else if (argument.StartsWith("-configpassword"))
                {
                    // Skips "-configpassword" (15 chars) plus one separator. The value is only
                    // kept in a local and is used below to decrypt account details from the
                    // configuration file.
                    int prefixLength = 16;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Configuration File Password value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            // Only a run of asterisks of the same length is logged, never the
                            // secret itself.
                            string masked = new string('*', value.Length);
                            LogMessage(string.Format("- Configuration File Password: {0}", masked));
                            configPassword = value;
                        }
                    }
                }
                else if (argument.StartsWith("-password"))
                {
                    int prefixLength = 10;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Password value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            LogMessage("- Empty Password value");
                        }
                        else
                        {
                            string masked = new string('*', value.Length);
                            LogMessage(string.Format("- Password: {0}", masked));
                            RuntimeSettings.AccountPassword = value;
                            // Like the username branch, this drops any token so account
                            // credentials are used instead.
                            RuntimeSettings.AuthenticationToken = null;
                        }
                    }
                }
                else if (argument.StartsWith("-group"))
                {
                    int prefixLength = 7;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Group value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            // An empty group value falls back to a default resolved from the
                            // string table instead of being rejected.
                            value = StringResolver.GetString(-3817699);
                        }

                        LogMessage("- Monitor User Group Group: " + value + "");
                        RuntimeSettings.GroupName = value;
                    }
                }
                else if (argument.StartsWith("-server") && !argument.StartsWith("-servertoken"))
                {
                    // "-servertoken" is excluded in the condition above because it also starts
                    // with "-server"; without that it would be read here as a server address.
                    int prefixLength = 8;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Server value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            LogMessage("- Empty Server value");
                            // An empty value switches back to the default server rather than
                            // keeping an earlier custom address.
                            RuntimeSettings.UseCustomServer = false;
                            RuntimeSettings.CustomServerAddress = string.Empty;
                        }
                        else
                        {
                            LogMessage("- Server: " + value + "");
                            RuntimeSettings.UseCustomServer = true;
                            RuntimeSettings.CustomServerAddress = value;
                        }
                    }
                }
                else if (argument.StartsWith("-configfile"))
                {
                    // Skips "-configfile" plus one separator. The path is only stored here and is
                    // read after every argument has been processed, so "-configpassword" may
                    // appear before or after it.
                    int prefixLength = 12;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Configuration File value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            configFile = value;
                        }
                    }
                }
                else if (argument.StartsWith("-servertoken"))
                {
                    // A token replaces account login: the custom server, password and username are
                    // all cleared, so any of those options given earlier are discarded.
                    int prefixLength = 13;
                    if (argument.Length < prefixLength)
                    {
                        LogMessage("- Missing Server Token value");
                    }
                    else
                    {
                        string value = argument.Substring(prefixLength);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            LogMessage("- Server Token: " + new string('*', value.Length) + "");
                            RuntimeSettings.AuthenticationToken = value;
                            RuntimeSettings.CustomServerAddress = null;
                            RuntimeSettings.AccountPassword = null;
                            RuntimeSettings.AccountUsername = null;
                            RuntimeSettings.UseCustomServer = false;
                        }
                    }
                }
                else if (argument.StartsWith("-verbose"))
                {
                    // These flag options take no value; any argument that only begins with the
                    // flag text still matches.
                    RuntimeSettings.VerboseDebugLog = true;
                    LogMessage("- Verbose Debug Log Enabled");
                }
                else if (argument.StartsWith("-ED"))
                {
                    // Only turns remote desktop on; no option here turns it off.
                    RuntimeSettings.EnableRemoteDesktop = true;
                    LogMessage("- Remote desktop Enabled");
                }
                else
                {
                    // Unknown arguments are logged and skipped, so a mistyped option does not stop
                    // startup.
                    LogMessage("- Unknown Parameter: " + argument);
                }
            }

            // The file is processed once, after all options, so the password is known whichever
            // order the two were given in.
            if (!string.IsNullOrWhiteSpace(configFile))
            {
                LogMessage($"Configuration file: {configFile}");
                try
                {
                    string xml = IOOperations.Read(configFile);
                    PCConfiguration configuration = PCConfiguration.ConfigurationFromXml(xml);
                    ImportSettings importSettings = new ImportSettings();
                    importSettings.IncludeMobileDevices = configuration.IncludeMobileDevices;
                    importSettings.IncludeProxySettings = configuration.IncludeProxySettings;
                    importSettings.IncludeSNMPAgents = configuration.IncludeSNMPAgents;
                    importSettings.IncludeAgentSettingsProtectionPassword = configuration.IncludeAgentSettingsProtectionPassword;
                    // The copy flags from the file are set on the import settings first. Account
                    // details are only imported when a configuration password can decrypt them.
                    if (configuration.IncludeAccountDetails)
                    {
                        // With account details present but no password, only this message is
                        // logged. The whole configuration is then left unapplied, not just the
                        // account part.
                        if (string.IsNullOrWhiteSpace(configPassword))
                        {
                            LogMessage(string.Format("-configpassword was not specified, ignore {0}.", "-configpassword"));
                        }
                        else
                        {
                            importSettings.IncludeAccountDetails = true;
                            try
                            {
                                // Both the stored password and the token are decrypted with the
                                // password given on the command line. Any decryption failure goes
                                // to the catch below.
                                importSettings.AccountPassword = ELLEDEX.Framework.Utils.Encryption.Decrypt(configuration.Password, configPassword);
                                importSettings.AuthenticationToken = ELLEDEX.Framework.Utils.Encryption.Decrypt(configuration.AuthenticationToken, configPassword);
                                // Empty results from both values count as a failed decryption;
                                // throwing here reuses the decryption-failure message in the
                                // catch.
                                if (string.IsNullOrWhiteSpace(importSettings.AccountPassword) && string.IsNullOrWhiteSpace(importSettings.AuthenticationToken))
                                {
                                    throw new Exception();
                                }

                                // A version mismatch is detected only after a successful
                                // decryption. It rejects the file without applying any of its
                                // settings.
                                if (configuration.Version != RuntimeSettings.CurrentConfigurationVersion)
                                {
                                    LogMessage("Invalid configuration file version.");
                                }
                                else
                                {
                                    RuntimeSettings.SetActiveConfiguration(configuration, importSettings);
                                    LogMessage("Configuration file read successfully.");
                                }
                            }
                            catch
                            {
                                LogMessage("Failed to decrypt the configuration file successfully while -configpassword were specified.");
                            }
                        }
                    }
                    else
                    {
                        // Without account details the file is applied directly, and no password is
                        // needed.
                        RuntimeSettings.SetActiveConfiguration(configuration, importSettings);
                        LogMessage("Configuration file read successfully.");
                    }
                }
                catch (Exception ex)
                {
                    // Read or parse errors from the file path are logged and startup continues
                    // with the settings from the arguments.
                    LogException(ex);
                    LogMessage("Reading the configuration file failed. Make sure the file path is correct.");
                }
            }
        }

        // Runs StartService through ExecutionUtils.DoSafe before the exception and assembly
        // handlers below are attached.
        ExecutionUtils.DoSafe(StartService);

        // Registered for the whole AppDomain, so it sees unhandled exceptions from any thread,
        // including the timer callbacks set up later.
        AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs eventArgs)
        {
            Exception exception = (Exception)eventArgs.ExceptionObject;
            // Thread aborts are ignored so that aborting a worker thread is not reported as an
            // error.
            if (exception is ThreadAbortException)
            {
                return;
            }

            LogMessage(string.Format("Unhandled Exception Occured. Is Terminating: {0}.\r\nException: {1}.", eventArgs.IsTerminating ? "Yes" : string.Empty, exception.ToString()));
            try
            {
                // A terminating exception is reported as uncatchable, any other as catchable.
                // Errors from the reporting itself are swallowed so the handler cannot throw.
                HandleErrorCode(eventArgs.IsTerminating ? ErrorCode.Uncatchable : ErrorCode.Catchable, exception);
            }
            catch
            {
            }
        };
        // The runtime calls this when it cannot find an assembly. Only three name prefixes are
        // handled; every other name returns null so normal resolution failure applies.
        AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs eventArgs)
        {
            AssemblyName assemblyName = new AssemblyName(eventArgs.Name);
            string path = string.Empty;
            string name = assemblyName.Name;
            if (name != null)
            {
                if (name.StartsWith("RalleZa.CommandHandlers"))
                {
                    // Command handler assemblies are looked for first in the
                    // "PluginCommandHandlers\net48" subfolder. If that file is missing, the folder
                    // of this assembly is used.
                    path = System.IO.Path.Combine(GetAssemblyDirectory(), "PluginCommandHandlers", "net48", assemblyName.Name + ".dll");
                    if (!System.IO.File.Exists(path))
                    {
                        // GetAssemblyDirectory always ends with a separator, which is why the file
                        // name can be appended directly here.
                        path = GetAssemblyDirectory() + assemblyName.Name + ".dll";
                    }
                }
                else
                {
                    string value = name;
                    if (value.StartsWith("Ionic.Zip"))
                    {
                        // Any version or culture of these assemblies is mapped to one fixed file
                        // name.
                        path = GetAssemblyDirectory() + "Ionic.Zip.dll";
                    }
                    else
                    {
                        string otherValue = name;
                        if (otherValue.StartsWith("RalleZa.AdminTools"))
                        {
                            path = GetAssemblyDirectory() + "RalleZa.AdminTools.dll";
                        }
                    }
                }
            }

            // Assembly.LoadFile is reached only when one of the prefixes matched, and the path is
            // logged first.
            if (!string.IsNullOrEmpty(path))
            {
                LogMessage("Resolving " + eventArgs.Name + " from " + path + ".");
                return Assembly.LoadFile(path);
            }

            return null;
        };

        // InitializeContainer below resolves services from the lifetime scope, so the modules are
        // registered before it.
        ContainerBootstrap.RegisterModules(this);

        InitializeContainer();

        // A server change clears the custom tray menu entries, pushes fresh tray settings to the
        // communication server and refreshes network devices with a true argument.
        RuntimeSettings.ServerChanged += delegate
        {
            RuntimeSettings.CustomTrayMenuEntries = null;

            PushTrayMenuSettings();

            TryRefreshNetworkDevices(true);
        };

        // The proxy host receives method references rather than values, so it reads the command
        // request manager and cancellation token when it needs them.
        fipsProxyHost = new FipsProxyService(GetCommandRequestManager, GetCancellationToken());
        fipsProxyHost.Start();

        // Needs the runtime settings and serviceConfiguration that InitializeContainer sets up, so
        // it must come after that call.
        this.requestManager = new CommunicationRequestManager(lifetimeScope.Resolve<IRuntimeSettings>(), serviceConfiguration, GetCancellationToken());
        this.requestManager.AddRequestReceivedHandler(OnRequest);

        RuntimeSettings.UserProxySettingsChanged += this.OnUserProxySettingsChanged;
        // A second ServerChanged subscription; both handlers run, and this one restarts the
        // request manager after the server changes.
        RuntimeSettings.ServerChanged += delegate
        {
            this.requestManager.Restart();
        };
        RuntimeSettings.AgentCommunicationDataChanged += this.OnAgentCommunicationDataChanged;
        RuntimeSettings.ProxySettingsChanged += this.RefreshRequestManager;
        // Start comes after every settings handler is attached, so changes made while it starts
        // already trigger restarts.
        this.requestManager.Start();

        try
        {
            lastCheckTime = DateTime.Now;
            ConfigureProcessPriority();
            // A disabled service stops the agent and returns from OnStart, so no timers are
            // created and recovery options are not set.
            if (RuntimeSettings.ServiceIsDisabled())
            {
                LogMessage("Monitor Service is disabled and won't start ...");
                StopAgent();
                return;
            }

            // Username or password missing or shorter than 6 characters after trimming counts as
            // not installed, unless a token is used. For example " abc  " trims to 3 characters
            // and fails.
            if (RuntimeSettings.AccountUsername == null || RuntimeSettings.AccountUsername.Trim().Length < 6 || RuntimeSettings.AccountPassword == null || RuntimeSettings.AccountPassword.Trim().Length < 6)
            {
                if (!RuntimeSettings.UseAuthenticationToken)
                {
                    this.eventLog.WriteEntry("Start", "MicroMonitor agent has not been properly installed. Please copy the configuration file and service executable from the HelpDesk to this machine and restart the agent.", EventLogEntryType.Error);
                    StopAgent();
                    return;
                }
            }

            // The working directory is moved at most once; the flag saved in RuntimeSettings stops
            // later starts from moving it again. The folder is prepared on every start.
            PerformInitialization();
            if (RuntimeSettings.IsWorkingDirectoryMoved == false && RalleZa.CommandHandlers.Utils.WorkingDir.MoveWorkingDirectory())
            {
                RuntimeSettings.IsWorkingDirectoryMoved = true;
            }

            RalleZa.CommandHandlers.Utils.WorkingDir.PrepareWorkingFolder();
            if (RuntimeSettings.UseAuthenticationToken)
            {
                try
                {
                    LogMessage("Server set to: " + RuntimeSettings.DecodedToken.Server);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
            else if (RuntimeSettings.UseCustomServer)
            {
                LogMessage("Custom Server set to: " + RuntimeSettings.CustomServerAddress);
            }

            // The interval comes from the system information service, so InitializeContainer must
            // have run first.
            dataCollectionTimer = new System.Timers.Timer(systemInformation.DataCollectionInterval);
            dataCollectionTimer.Elapsed += (sender, eventArgs) =>
            {
                // The busy flag makes a tick that arrives during a collection return at once
                // instead of running a second collection.
                if (dataCollectionBusy)
                {
                    return;
                }

                try
                {
                    dataCollectionBusy = true;
                    // The timer is stopped during collection so ticks do not pile up while a long
                    // collection runs, and started again in finally even when collection throws.
                    dataCollectionTimer.Enabled = false;
                    CollectStatistics();
                }
                catch
                {
                }
                finally
                {
                    dataCollectionTimer.Enabled = true;
                    // cycleCounter wraps at cycleLimit; with a limit of 4 it counts 0, 1, 2, 3, 0,
                    // and it advances even when collection failed.
                    cycleCounter = (cycleCounter + 1) % cycleLimit;
                    dataCollectionBusy = false;
                }
            };
            dataCollectionTimer.Enabled = true;
            // Created disabled, so it does not run until something else enables it.
            discoveryTimer = new System.Timers.Timer(TimeSpan.FromHours(6.0).TotalMilliseconds);
            discoveryTimer.Elapsed += OnDiscoveryTimerElapsed;
            discoveryTimer.Enabled = false;
            cleanupTimer = new System.Timers.Timer(TimeSpan.FromHours(6.0).TotalMilliseconds);
            // The cleanup timer stops itself before starting network discovery, so each time it is
            // enabled it fires once.
            cleanupTimer.Elapsed += delegate(object sender, ElapsedEventArgs eventArgs)
            {
                try
                {
                    cleanupTimer.Stop();
                    StartNetworkDiscovery();
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            };
            cleanupTimer.Enabled = false;
            // 36 hours, enabled at once; the first elapsed event comes a full interval after
            // start.
            longIntervalTimer = new System.Timers.Timer(TimeSpan.FromHours(36.0).TotalMilliseconds);
            longIntervalTimer.Elapsed += this.OnUpdateTimerElapsed;
            longIntervalTimer.Enabled = true;
            // Created disabled; the heartbeat handler enables it once the agent is connected.
            timer = new System.Timers.Timer(15000.0);
            timer.Elapsed += OnTimerElapsed;
            timer.Enabled = false;
            mainTimer = new System.Timers.Timer(15000.0);
            // Each maintenance step has its own try block, so a failing step is logged and the
            // remaining steps still run in the same pass.
            mainTimer.Elapsed += delegate
            {
                try
                {
                    // After cancellation the tick returns without stopping the timer. The finally
                    // block below still runs and disables it.
                    if (IsCancelled())
                    {
                        return;
                    }

                    // Stopped for the whole pass so slow steps cannot overlap the next 15-second
                    // tick.
                    mainTimer.Stop();
                    try
                    {
                        GetModuleDownloader().UpdateAvailableServerModuleVersions(false);
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        // When HasExpired is true, a default AgentTask is processed; its task is
                        // neither awaited nor stored.
                        if (this.HasExpired())
                        {
                            ProcessCommandAsync(default(AgentTask), this.GetCancellationToken());
                        }
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        UpdateScomMonitoring();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ApplyVMwareSettings();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ApplyXenServerSettings();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        SetupUsbWatcher();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        SyncUserSessionTask();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        UpdateHyperVMonitoring();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ApplyExchangeNotificationSettings();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        EnsureEraModule();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        CheckSqlServerModule();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ManageCredentialProvider();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        EnsureRemoteDesktopModule();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ManageUserSessionTask();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ManageRemoteDesktopTask();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ApplyAmazonSettings();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        UpdateStorageCraftMonitoring();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        UpdateWsusMonitoring();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        ReleaseModules();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    try
                    {
                        // Network devices are refreshed when no hourly check has been recorded or
                        // at least one hour has passed since the last one.
                        if (lastHourlyCheck.HasValue == false || (DateTime.UtcNow - lastHourlyCheck.Value).TotalHours >= 1.0)
                        {
                            TryRefreshNetworkDevices(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                    // Outside a step-level try; a synchronous throw here goes to the outer catch,
                    // and the finally still re-enables the timer.
                    GetBackgroundCheckHost().ProcessBackupAsync(GetCancellationToken());
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
                finally
                {
                    // The timer is re-enabled after every pass, failed or not, unless cancellation
                    // was requested.
                    mainTimer.Enabled = !IsCancelled();
                }
            };
            mainTimer.Enabled = false;
            // intervalSeconds is converted to milliseconds for the timer.
            heartbeatTimer = new System.Timers.Timer(this.intervalSeconds * 1000);
            heartbeatTimer.Elapsed += delegate
            {
                try
                {
                    // Hardware info is refreshed only on the first heartbeat, guarded by the
                    // startupDone flag.
                    if (!startupDone)
                    {
                        startupDone = true;
                        RefreshHardwareInfo();
                    }

                    ExecutionUtils.DoSafe(StopService);
                    // From 0, the first tick takes startupPhase to 1 and runs the full startup
                    // sequence. The second tick goes to 2 and then to 3 in the else branch. After
                    // that, ticks take the connection branch below.
                    if (startupPhase <= 1)
                    {
                        startupPhase++;
                        if (startupPhase == 1)
                        {
                            try
                            {
                                // The heartbeat is stopped while the long startup sequence runs so
                                // no other tick starts meanwhile; the finally block restarts it
                                // even if a step throws.
                                heartbeatTimer.Stop();
                                try
                                {
                                    LogMessage("Obtaining Computer Information");
                                    DataFactory.GetComputerInformation(makeupdate: true, RalleZa.Service.Configuration.Management.PrintersManager.HasPrinters());
                                    LogMessage("Obtaining Computer Information Completed");
                                }
                                catch (Exception ex)
                                {
                                    LogException(ex);
                                    HandleErrorCode(ErrorCode.ServiceStarting, ex);
                                }

                                StartProcessesThread();
                                TryInitialize();
                                ClearStartPathFiles();
                                UpdateModules();
                                ResumeAgentInstall();
                                GetBackgroundCheckHost().RunInstall();
                            }
                            finally
                            {
                                // Only started if not already running, so a step that restarted
                                // the timer is not started twice.
                                if (!heartbeatTimer.Enabled)
                                {
                                    heartbeatTimer.Start();
                                }
                            }
                        }
                        else
                        {
                            // The second increment moves past phase 2, so this branch runs only
                            // once.
                            startupPhase++;
                        }
                    }
                    else if (!userSessionTaskQueued && IsConnected())
                    {
                        // The flag makes this branch run once: the 15-second timer is enabled the
                        // first time the agent is connected after startup.
                        userSessionTaskQueued = true;
                        timer.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    HandleErrorCode(ErrorCode.ServiceStarting, ex);
                }

                try
                {
                    // The check-in cycle runs once startup has begun, including on the startup
                    // tick itself, and in its own try block so startup errors above do not skip
                    // it.
                    if (startupPhase >= 1)
                    {
                        RunCheckInCycle();
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            };
            heartbeatTimer.Enabled = true;
            // Checker events are wired only on this path, so a service that returned early never
            // receives them.
            this.portChecker.OnPortsChecked += SetPortStatuses;
            sslCertificatesChecker.OnCertificateExpirationWarning += NotifySslCertificate;
            webUrlChecker.OnError += NotifyWebSiteUnavailable;
            // Every 5 seconds while debug logging is on, the expiry time is checked and log
            // rotation is tried.
            debugLogTimer = new System.Timers.Timer(5000.0);
            debugLogTimer.Elapsed += delegate
            {
                if (RuntimeSettings.DebugLog)
                {
                    ResetExpiredDebugLog();
                    CheckExpiryPeriodically();
                }
            };
            debugLogTimer.Enabled = true;
        }
        catch (Exception ex)
        {
            // A failure anywhere in the timer setup is reported as a failed start and ends
            // OnStart. The recovery options and sync steps below are then skipped.
            LogException(ex);
            HandleErrorCode(ErrorCode.ServiceStartingFailed, ex);
            return;
        }

        try
        {
            // Recovery options are set only when this service is found among the installed Windows
            // services; the restart action is passed for all three failure slots.
            ServiceController service = this.FindWindowsService();
            if (service != null)
            {
                LogMessage("Setting recovery option ...");
                new ServiceConfigurator(service).SetRecoveryOptions(ServiceConfigurator.FailureAction.ImmediateRestartAction, ServiceConfigurator.FailureAction.ImmediateRestartAction, ServiceConfigurator.FailureAction.ImmediateRestartAction, 86400);
                LogMessage("Setting recovery option complete.");
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        // Both calls check the same gate again themselves, so a call from elsewhere is also
        // skipped when it is not protected.
        if (featureGate.IsProtected())
        {
            StartUserSessionTask();
            StartUserTaskProcesses();
        }

        try
        {
            // Each sync step below has its own try block, so one failure does not stop the later
            // steps or the final "Started" log.
            LogMessage("Sync Audit Management ...");
            new MarkerFileManager().Disable();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            LogMessage("Sync Daily Glance ...");
            reportScheduler.Shutdown();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            LogMessage("Setup Autotask ...");
            RuntimeSettings.DeleteAutotaskSettings();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        try
        {
            RuntimeSettings.SetupSyncAllNetworkInterfacesSetting();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }

        // The delegate is cached in DelegateCache.StartupAction the first time and reused later.
        // Task.Run is not awaited, so "Started" is logged before the deletion finishes.
        Task.Run(DelegateCache.StartupAction ?? (DelegateCache.StartupAction = DelegateCache.Instance.DeleteRcV1Files));
        LogMessage("Started");
    }

    /// <summary>
    /// Fills every service field that OnStart and the timers read later; it must run after
    /// ContainerBootstrap.RegisterModules and before the request manager is built.
    /// </summary>
    private void InitializeContainer()
    {
        lifetimeScope = global::LifetimeScopeHolder.GetLifetimeScope();
        trackableCommandHandler = lifetimeScope.Resolve<ITrackableCommandHandler>();
        runtimeSettings = lifetimeScope.Resolve<IRuntimeSettings>();
        remoteControlSessions = lifetimeScope.Resolve<RalleZa.Service.Configuration.RemoteControl.IRemoteControlSessionsService>();
        serverConfigResolver = lifetimeScope.Resolve<IServerConfigurationResolver>();
        serviceConfiguration = lifetimeScope.Resolve<IServiceConfigurationService>();
        systemInformation = lifetimeScope.Resolve<ISystemInformationService>();
        systemProcesses = lifetimeScope.Resolve<ISystemProcessesService>();
        computerTasks = lifetimeScope.Resolve<IRefreshable>();
        statusPoller = lifetimeScope.Resolve<IFailureCollector>();
        pingHistoryProvider = lifetimeScope.Resolve<IPingHistoryProvider>();
        systemServices = lifetimeScope.Resolve<ISystemServicesService>();
        commandQueue = lifetimeScope.Resolve<IRestartable>();
        featureGate = lifetimeScope.Resolve<IStatusFlags>();
        alertSender = lifetimeScope.Resolve<IInitializer>();
        archiveBuilder = lifetimeScope.Resolve<IPathBuilder>();
        ResolvePatchHistoryService();
        // The same lifetime scope is handed to DataFactory so its static helpers resolve from it.
        DataFactory.RegisterContainer(lifetimeScope);
    }

    internal IServerConfigurationResolver GetServerConfigurationResolver()
    {
        return serverConfigResolver;
    }

    /// <summary>
    /// Called from the debug-log timer. lastCheckTime2 acts as a gate: nothing happens until the
    /// UTC time reaches it.
    /// </summary>
    private void CheckExpiryPeriodically()
    {
        // While lastCheckTime2 is in the past, rotation is tried on every timer tick.
        if (DateTime.UtcNow >= lastCheckTime2)
        {
            bool updated = false;
            try
            {
                updated = LogRotator.RotateLogs();
            }
            catch (Exception ex)
            {
                // Failures are counted. When the count reaches LogRotator.MaxBackups, the error is
                // logged once, the next check is put off by LogRotator.StartIndex hours and the
                // count restarts at zero.
                expiryCheckFailures++;
                if (expiryCheckFailures >= LogRotator.MaxBackups)
                {
                    LogMessage(StringResolver.GetString(-3891195) + ex.Message);
                    lastCheckTime2 = DateTime.UtcNow.AddHours(LogRotator.StartIndex);
                    expiryCheckFailures = 0;
                }
            }

            // A true result from RotateLogs is logged as the debug log expiring.
            if (updated)
            {
                LogMessage("Debug Log Expired. Debug Log disabled.");
            }
        }
    }

    /// <summary>
    /// Turns off debug logging once its expiry time has passed. For example, an expiry of 10:00 UTC
    /// checked at 10:05 UTC sets DebugLog false and clears the expiry. A null expiry leaves debug
    /// logging on without limit.
    /// </summary>
    private static void ResetExpiredDebugLog()
    {
        try
        {
            DateTime? debugLogExpiryTime = RuntimeSettings.DebugLogExpiryTime;
            if (debugLogExpiryTime.HasValue)
            {
                DateTime? dateTime = debugLogExpiryTime;
                DateTime utcNow = DateTime.UtcNow;
                // An expiry exactly equal to the current time is not yet treated as passed; only a
                // strictly earlier time is.
                if (dateTime.HasValue ? (dateTime.GetValueOrDefault() < utcNow) : false)
                {
                    RuntimeSettings.DebugLog = false;
                    dateTime = null;
                    RuntimeSettings.DebugLogExpiryTime = dateTime;
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Registered with the request manager in OnStart; each incoming request is passed straight to
    /// DispatchRequest.
    /// </summary>
    protected void OnRequest(Request request)
    {
        DispatchRequest(request);
    }

    /// <summary>
    /// With the FIPS proxy enabled, the proxy host is re-initialized and the request manager is
    /// left running; otherwise only the request manager restarts.
    /// </summary>
    private void OnUserProxySettingsChanged()
    {
        if (RuntimeSettings.IsFipsProxyEnabled)
        {
            fipsProxyHost?.Initialize();
        }
        else
        {
            this.requestManager?.Restart();
        }
    }

    /// <summary>
    /// The FIPS decision reads the current RuntimeSettings value, not the newData argument; the
    /// relay comparison uses the two arguments.
    /// </summary>
    private void OnAgentCommunicationDataChanged(AgentCommunicationData oldData, AgentCommunicationData newData)
    {
        // A missing communication data object counts as FIPS disabled, so the proxy host is
        // stopped.
        if (RuntimeSettings.AgentCommunicationData?.IsFipsCompliantEnabled ?? false)
        {
            fipsProxyHost?.Start();
        }
        else
        {
            fipsProxyHost?.Stop();
        }

        // Compared null-safely: two null relay URLs are equal and cause no restart; a change from
        // null to a value, or back, does.
        if (oldData?.RelayUrl != newData?.RelayUrl)
        {
            this.requestManager.Restart();
        }
    }

    /// <summary>
    /// Sends the current remote control and support request settings to the communication server;
    /// nothing happens while no server exists.
    /// </summary>
    private void PushTrayMenuSettings()
    {
        SystemTrayMenuSettings settings = new SystemTrayMenuSettings
        {
            RemoteControlAllowDisable = RuntimeSettings.GetRemoteControlAllowDisable(),
            RemoteControlDisabled = RuntimeSettings.RemoteControlDisabled,
            UserSupportRequestEnabled = RuntimeSettings.GetEnableUserSupportRequest()
        };

        // communicationServer stays null until StartServer runs on its thread, so early calls are
        // dropped rather than queued.
        communicationServer?.ChangeAgentSettings(settings);
    }

    private string GetAssemblyDirectory()
    {
        // CodeBase is a URI; its local path gives the folder on every platform.
        string directory = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        // Callers append file names directly, so the result always ends with a separator.
        if (!directory.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
        {
            directory += System.IO.Path.DirectorySeparatorChar;
        }

        return directory;
    }

    /// <summary>
    /// The folder of the entry assembly, used in OnStart for the log file path; it can differ from
    /// the directory of the executing assembly returned by GetAssemblyDirectory.
    /// </summary>
    private string GetEntryPointFolder()
    {
        return IOOperations.CorrectPath(IOOperations.ExtractPath(Assembly.GetEntryAssembly().Location));
    }

    /// <summary>
    ///     Enables the disable tray icon.
    /// </summary>
    private void RefreshTrayIcon()
    {
        // Errors are swallowed so a tray icon failure cannot affect the caller.
        try
        {
            if (communicationServer != null)
            {
                communicationServer.EnableDisableTrayIcon(RuntimeSettings.GetEnableSystemTrayIcon());
                PushTrayMenuSettings();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    ///     Enables the system tray icon task.
    /// </summary>
    private void SyncUserSessionTask()
    {
        // Acts only when the server state does not match the setting: disabled while a server
        // exists, or enabled while none exists. For example, disabled with no server does nothing.
        if ((RuntimeSettings.DisableUserSessionTask && communicationServer != null) || (!RalleZa.Service.Configuration.RuntimeSettings.DisableUserSessionTask && communicationServer == null))
        {
            StartUserSessionTask();
        }
    }

    /// <summary>
    ///     Enables the system tray icon task to all users.
    /// </summary>
    private void StartUserSessionTask()
    {
        // Without the feature gate this returns before changing the task or the server.
        if (!featureGate.IsProtected())
        {
            return;
        }

        LogMessage("Change System Tray Icon ...");
        bool removed = RalleZa.Service.Configuration.DataFactory.RemovePCMonitorTaskToAllUsers(RalleZa.Service.Configuration.RuntimeSettings.DisableUserSessionTask);
        if (removed)
        {
            LogMessage("Change System Tray Icon - OK");
        }
        else
        {
            LogMessage("Change System Tray Icon - FAILED");
        }

        // A disabled session task stops the server; otherwise a server is started only if none
        // exists.
        if (RalleZa.Service.Configuration.RuntimeSettings.DisableUserSessionTask)
        {
            StopServer();
        }
        else if (communicationServer == null)
        {
            try
            {
                // serverStarting is set before the thread starts, so a second call made while
                // StartServer is still running does not create another thread.
                if (!serverStarting)
                {
                    commandThread = new Thread(StartServer);
                    commandThread.SetApartmentState(ApartmentState.MTA);
                    serverStarting = true;
                    commandThread.Start();
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// Same gate as StartUserSessionTask; when it is not protected, no processes are killed and no
    /// listener is started.
    /// </summary>
    private void StartUserTaskProcesses()
    {
        if (!featureGate.IsProtected())
        {
            return;
        }

        LogMessage("Kill Any System Tray Icon for User");
        // Existing user task processes are killed on every call, even when the user server is
        // already running.
        DataFactory.KillUserTaskProcesses();

        // Only the listener start is skipped when a user server exists; the kill above has already
        // run.
        if (userServer != null)
        {
            return;
        }

        try
        {
            // Like serverStarting, userServerStarting is set before the thread starts so that only
            // one listener thread is created.
            if (!userServerStarting)
            {
                listenerThread = new Thread(StartUserServer);
                listenerThread.SetApartmentState(ApartmentState.MTA);
                userServerStarting = true;
                listenerThread.Start();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
}
