/*
 * Helper types nested in MonitorService that carry a request or the service into background work
 * and that host the service's dependency container. The request-carrying classes each pair a
 * Request with the manager or service it needs. Each exposes one parameterless method that reads
 * Request.Arguments, performs one action, and logs any exception through the service's static
 * logging instead of letting it escape. Two async state machines drive a guarded backup-status
 * check and a randomly delayed notification sync. The sync sets the service's policyTaskStarted
 * flag back to 0 when it finishes. DelegateCache keeps reusable delegates over one static
 * instance, and ContainerHost builds the Autofac container from which request processing, task
 * running, time tracking and virtualization devices are resolved.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Autofac;
using Autofac.Builder;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Management.ERA;
using RalleZa.Service.Configuration.Management.WSUS;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.Profiles;
using RalleZa.Types.Profiles.Settings;
using RalleZa.Types.RD;
using RalleZa.WSB;
using RalleZa.WSB.Types;
using RemoteControl.Common;
using Alarm = RalleZa.Service.Configuration.Management.VMware.Types.Alarm;
using TaskAwaiter = System.Runtime.CompilerServices.TaskAwaiter;
using VMwareConnection = RalleZa.Service.Configuration.Management.VMware.Connection;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    private sealed partial class BackgroundCheckHost
    {
        internal partial struct BackupStatusCheckStateMachine : IAsyncStateMachine
        {
            /// <summary>
            /// Advances the backup status check. A nonzero State means a fresh start, 0 means
            /// resuming after the awaited background task, and -2 means finished. Every exit path
            /// sets -2 before completing the builder, so the returned task completes once.
            /// </summary>
            void IAsyncStateMachine.MoveNext()
            {
                BackgroundCheckHost host = this.Owner;
                try
                {
                    TaskAwaiter taskAwaiter;
                    // A nonzero State is the first entry, where the guards run and the work is
                    // started. State 0 is re-entry after the awaiter signalled completion.
                    if (this.State != 0)
                    {
                        // The context carries the owner and the cancellation token into the
                        // delegate run on the thread pool. It is built before the guards, so an
                        // early return simply discards it.
                        CheckContext context = new CheckContext();
                        context.owner = this.Owner;
                        context.cancellationToken = this.Token;
                        // The check ends without doing anything if any of these holds: the status
                        // is not overridden, IsObveniaSupported returns false, retryCount is
                        // already 1, less than the configured report interval has passed since
                        // lastRunUtc, or the integration status setting is true. For example, with
                        // a one hour interval and lastRunUtc 20 minutes ago, 20 minutes is below
                        // the interval, so the method returns.
                        if (!host.statusOverridden || !host.IsObveniaSupported() || host.retryCount == 1 || DateTime.UtcNow - host.lastRunUtc < RuntimeSettings.ObveniaEndpointBackupAgentInstallationStatusReportInterval || RuntimeSettings.ObveniaEndpointBackupIntegrationStatus)
                        {
                            this.State = -2;
                            this.Builder.SetResult();
                            return;
                        }

                        // CompareExchange writes 1 only when retryCount is 0, and it returns the
                        // previous value. So of two callers that pass the guards together, only
                        // the one that sees 0 starts the work. The plain read of retryCount above
                        // cannot promise this, because another thread may change the value between
                        // that read and here.
                        if (Interlocked.CompareExchange(ref host.retryCount, 1, 0) != 0)
                        {
                            this.State = -2;
                            this.Builder.SetResult();
                            return;
                        }

                        // The token given to StartNew only stops the delegate from starting if it
                        // is already cancelled. Any later cancellation is left to context.Run
                        // itself.
                        taskAwaiter = Task.Factory.StartNew(new Action(context.Run), context.cancellationToken).GetAwaiter();
                        // When the task has not finished, the awaiter is stored in the struct and
                        // State is set to 0 before AwaitUnsafeOnCompleted. The continuation calls
                        // MoveNext again and must find both in order to take the resume branch.
                        if (!taskAwaiter.IsCompleted)
                        {
                            this.State = 0;
                            this.awaiter = taskAwaiter;
                            this.Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        // Resume branch: the stored awaiter is taken back and the field cleared,
                        // so the struct no longer holds the finished task. State -1 marks the
                        // machine as running again.
                        taskAwaiter = this.awaiter;
                        this.awaiter = default(TaskAwaiter);
                        this.State = -1;
                    }

                    // GetResult rethrows any exception from context.Run, or an
                    // OperationCanceledException if the task was cancelled. The catch below passes
                    // it to the builder, so the returned task faults or is cancelled.
                    taskAwaiter.GetResult();
                }
                catch (Exception exception)
                {
                    this.State = -2;
                    this.Builder.SetException(exception);
                    return;
                }

                // Reached both on the synchronous path, where the task finished before the
                // IsCompleted check, and on the resumed path.
                this.State = -2;
                this.Builder.SetResult();
            }

            /// <summary>
            /// Forwards to the builder, which uses it to link the boxed copy of this struct when
            /// the method first suspends.
            /// </summary>
            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                this.Builder.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Holds the service for a registration callback. RegisterServiceInstance fits the
        /// Action&lt;ContainerBuilder&gt; shape that BeginLifetimeScope accepts, the same way
        /// ServiceCapture is used in LifetimeScopeHolder.
        /// </summary>
        internal sealed class LifetimeScopeSetup
        {
            public MonitorService Service;

            internal void RegisterServiceInstance(ContainerBuilder builder)
            {
                // RegisterInstance makes every resolution of MonitorService in that scope return
                // this same running service rather than constructing a new one.
                Autofac.RegistrationExtensions.RegisterInstance<MonitorService>(builder, this.Service);
            }
        }
    }

    /// <summary>
    /// Carries a request into background work that cancels the automation task named by the serial
    /// number serialized in the request.
    /// </summary>
    private sealed class AutomationTaskContext
    {
        public Request Request;
        public MonitorService Owner;

        internal void ApplySerialNumber()
        {
            try
            {
                // Arguments is deserialized as the serial number. A null result is turned into an
                // exception, so it reaches the same logging path as a failed parse.
                AutomationTaskSerialNumber serialNumber = AutomationTaskSerialNumber.Deserialize(this.Request.Arguments);
                if (serialNumber == null)
                {
                    throw new Exception(StringResolver.GetString(-3875486));
                }

                // A null runner is also raised as an exception and logged, so CancelTask is never
                // reached without a manager.
                AutomationTaskManager taskManager = this.Owner.GetAutomationTaskRunner();
                if (taskManager == null)
                {
                    throw new Exception(StringResolver.GetString(-3875332));
                }

                taskManager.CancelTask(serialNumber);
            }
            catch (Exception exception)
            {
                // Every failure ends here, including the two thrown above. The caller never sees
                // an exception, so a failed cancel shows up only in the log.
                LogException(exception);
            }
        }
    }

    /// <summary>
    /// Carries a request and the ERA manager so that a client task can be run from a background
    /// delegate.
    /// </summary>
    private sealed class EraClientRequestState
    {
        public Request Request;
        public ERAManager EraManager;

        internal void ExecuteClientTask()
        {
            try
            {
                // Arguments are normalised by replacing one resolved string with another before
                // splitting on '|'. A null Arguments throws here and is logged by the catch.
                string input = Request.Arguments.Replace(StringResolver.GetString(-3878514), StringResolver.GetString(-3837607));
                string[] array = input.Split(new char[]
                {
                    '|'
                });
                // The first field must parse as an int client OID. For "12|3" the array is {"12",
                // "3"} and clientOID becomes 12. An empty or non-numeric first field logs a
                // message and does nothing else.
                int clientOID;
                if (array.Length < 1 || !int.TryParse(array[0], out clientOID))
                {
                    LogMessage(StringResolver.GetString(-3878902));
                }
                else
                {
                    int num;
                    // A missing or non-numeric second field logs a different message. Fields after
                    // the second are ignored, so "12|3|x" behaves like "12|3".
                    if (array.Length < 2 || !int.TryParse(array[1], out num))
                    {
                        LogMessage(StringResolver.GetString(-3878726));
                    }
                    else
                    {
                        // The cast accepts any int, so a number that is not one of the named
                        // ERAClientTask values is passed on unchanged to ExecuteClientTask.
                        ERAClientTask task = (ERAClientTask)num;
                        EraManager.ExecuteClientTask(clientOID, task);
                    }
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    private sealed class WsbBackupQuery
    {
        public WSBController WsbController;

        /// <summary>
        /// Fetches the job list from the WSB controller, passing the fixed argument 10 through
        /// unchanged. Exceptions are not caught here and reach the caller.
        /// </summary>
        internal WSBJobList GetJobList2()
        {
            return this.WsbController.GetJobList(10u);
        }
    }

    /// <summary>
    /// Owns a child lifetime scope of the service's root scope, with the running MonitorService
    /// registered in it, so components resolved there can depend on the service.
    /// </summary>
    private sealed class LifetimeScopeHolder
    {
        private readonly ILifetimeScope _settingsContainer;

        public LifetimeScopeHolder(MonitorService service)
        {
            // The capture object supplies the configuration callback. The service's lifetimeScope
            // must already be set, or BeginLifetimeScope is called on null and the constructor
            // throws.
            LifetimeScopeHolder.ServiceCapture capture = new LifetimeScopeHolder.ServiceCapture();
            capture.Service = service;
            this._settingsContainer = capture.Service.lifetimeScope.BeginLifetimeScope(new Action<ContainerBuilder>(capture.RegisterService));
        }

        internal void SetEnabled(bool enabled)
        {
            // IBooleanFlag is resolved from the child scope on each call. Whether that gives one
            // shared instance or a new one per call depends on how IBooleanFlag is registered.
            ResolutionExtensions.Resolve<IBooleanFlag>(this._settingsContainer).SetEnabled(enabled);
        }

        internal sealed class ServiceCapture
        {
            public MonitorService Service;

            internal void RegisterService(ContainerBuilder builder)
            {
                Autofac.RegistrationExtensions.RegisterInstance<MonitorService>(builder, this.Service);
            }
        }
    }

    /// <summary>
    /// Carries a request and the service so that a VMware snapshot can be reverted from a
    /// background delegate.
    /// </summary>
    private sealed class DispatchRequestJob
    {
        public Request Request;
        public MonitorService Service;

        internal void RevertSnapshot()
        {
            try
            {
                // The snapshot name is whatever follows the resolved separator, starting 14
                // characters after the position where the separator begins. If the separator is
                // absent, IndexOf returns -1 and Substring(0, -1) throws
                // ArgumentOutOfRangeException. The catch logs it and nothing is reverted.
                int index = this.Request.Arguments.IndexOf(StringResolver.GetString(-3878514));
                this.Request.Arguments.Substring(0, index);
                string snapshotName = this.Request.Arguments.Substring(index + 14);
                // vmwareConnection is stored under a wider type and cast here. A null connection
                // skips the revert without logging anything.
                if (this.Service.vmwareConnection != null)
                {
                    ((VMwareConnection)this.Service.vmwareConnection).RevertToVMwareVirtualMachineSnapshot(snapshotName);
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    /// <summary>
    /// Keeps delegates in static fields that are created on first use with the ?? assignment, so
    /// later calls reuse the same delegate object. The delegates filled here wrap instance methods
    /// of the single static Instance.
    /// </summary>
    [Serializable]
    private sealed class DelegateCache
    {
        public static Func<FileActionHandler> SettingsProvider;
        public static Action<string> ForwardLogAction;
        public static Action StartupAction;
        public static Func<RemoteDeviceBase, NetworkDeviceInformation> DeviceInfoSelector;
        public static Func<NetworkDeviceInformation, string> DeviceIdentifierSelector;
        public static Func<MonitoredServicesConfiguration, bool> MonitoredServiceFilter;
        public static Func<KeyValuePair<int, bool>, bool> EnabledEntryFilter;
        public static Func<KeyValuePair<int, bool>, int> EntryValueSelector;
        public static Func<AddonSelection, bool> ReadyFilter;
        public static Func<int, bool> IntPredicate;
        public static Func<int, bool, bool> IntBoolPredicate;
        public static Func<AddonSelection, AddonSelection> SelectRecord;
        public static Func<AddonSelection, bool> RecordFilter;
        public static Func<AddonSelection, bool> RecordCheck;
        public static Func<HardDrive, bool> HardDriveFilter;
        public static Func<Request, bool> RequestWakeFilter;
        public static Func<WSBNotification, bool> NotificationFilter;
        public static Func<WSBNotification, bool> NotificationTypeFilter;
        public static Func<List<HardDisk>> HardDiskListProvider;
        public static Func<Assets> AssetsProvider;
        public static Func<Assets> AssetsFactory;
        public static Func<Alarm, bool> AlarmFilter;
        public static Action<string> LogWarning;
        public static Action<string> LogDebug2;
        public static Func<ProfileSettingsWithMetadata<PerformanceSettings>, bool> PerformanceProfileFilter;
        public static Action<string, string> TraceMessage;
        public static Func<string> ComputerIdentifierProvider;
        public static Action<string, string> TraceLogA;
        public static Action<string, string> TraceLogB;
        public static Func<SyslogNotifier.SyslogSettings> SyslogSettingsProvider;
        public static Action<string, string> TraceLogC;
        public static Func<RDScore, string> RdScoreFormatter;
        public static Func<ICollection<InstalledServerModule>> InstalledModulesProvider;
        public static Action<ICollection<InstalledServerModule>> InstalledModulesSink;
        public static Func<ServerModuleConfiguration, bool> ServerModuleFilter;
        public static Action RefreshAction;
        public static Func<DiscoveredSystem, DateTime> DiscoveredSystemLastUpdate;
        public static Func<DiscoveredSystem, DateTime> DiscoveredSystemTimestamp;
        public static Action CleanupAction;
        public static Func<PersistedDiscoveredSystem, bool> PersistedSystemFilter;
        public static Func<PersistedDiscoveredSystem, string> PersistedSystemMacSelector;
        public static Func<PersistedDiscoveredSystem, IPAddress> PersistedSystemIpParser;
        public static Func<Dictionary<string, IPAddress>> DiscoveredAddressMapProvider;
        public static Func<bool> IsEnabledProvider;
        /// <summary>
        /// Instance is set during type initialisation, before any cached delegate binds to its
        /// methods.
        /// </summary>
        public static readonly DelegateCache Instance = new DelegateCache();

        internal void DeleteRcV1Files()
        {
            // The log callback is built once and cached in ForwardLogAction. RcFileHelper gets the
            // service start path and sends its messages through that callback to
            // MonitorService.LogMessage.
            new RcFileHelper(RuntimeSettings.StartPath, ForwardLogAction ?? (ForwardLogAction = new Action<string>(Instance.ForwardLog))).DeleteRcV1AgentFiles();
        }

        internal void ForwardLog(string message)
        {
            MonitorService.LogMessage(message);
        }

        internal string GetDeviceIdentifier(NetworkDeviceInformation device)
        {
            return device.Identifier;
        }

        internal bool IsReady(AddonSelection selection)
        {
            return selection.HasAddons();
        }

        internal AddonSelection NormalizeRecord(AddonSelection selection)
        {
            return selection.FilterByEventAction();
        }

        internal bool HasCompleteRecord(AddonSelection selection)
        {
            // Unlike IsReady, this also requires GetService to return non-null, so a selection
            // that has addons but no service is rejected.
            return selection.HasAddons() && selection.GetService() != null;
        }

        internal bool HasHardDrive(HardDrive hardDrive)
        {
            return hardDrive != null;
        }

        internal bool ShouldWakeUp(Request request)
        {
            return request.ShouldWakeUpSystem();
        }

        internal bool IsStandardNotification(WSBNotification notification)
        {
            // Only WSBNotificationType.WSBNotification passes; every other notification type is
            // filtered out.
            return notification.NotificationType == WSBNotificationType.WSBNotification;
        }

        internal List<HardDisk> GetHardDisks()
        {
            return ComputerDetails.GetHardDisks(true);
        }

        /// <summary>
        /// TraceInfo, TraceWarning and LogMessage all forward to TraceLog.Trace with the same false
        /// argument, so they produce the same kind of entry.
        /// </summary>
        internal void TraceInfo(string message, string source)
        {
            TraceLog.Trace(message, source, false);
        }

        internal string GetComputerIdentifier()
        {
            return RuntimeSettings.ComputerIdentifier;
        }

        internal void TraceWarning(string message, string source)
        {
            TraceLog.Trace(message, source, false);
        }

        internal SyslogNotifier.SyslogSettings CreateSyslogSettings()
        {
            // The values are read from RuntimeSettings at the moment of the call, so a changed
            // syslog server or port is picked up the next time settings are created.
            return new SyslogNotifier.SyslogSettings(RuntimeSettings.GetEnableSyslog(), RuntimeSettings.GetSyslogServer(), RuntimeSettings.GetSyslogPort(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName);
        }

        internal void LogMessage(string message, string source)
        {
            TraceLog.Trace(message, source, false);
        }

        internal string FormatRdScore(RDScore score)
        {
            // Uri, Score and ActiveSessionCount fill placeholders 0, 1 and 2 of the resolved
            // format string, in that order.
            return string.Format(StringResolver.GetString(-3877324), score.Uri, score.Score, score.ActiveSessionCount);
        }

        internal DateTime GetLastUpdate(DiscoveredSystem system)
        {
            DateTime? lastUpdate = system.LastUpdate;
            // A system that has never been updated maps to DateTime.MinValue. That value compares
            // as earlier than any real timestamp and keeps the selector free of nulls.
            if (!lastUpdate.HasValue)
            {
                return DateTime.MinValue;
            }
            return lastUpdate.GetValueOrDefault();
        }

        internal Dictionary<string, IPAddress> BuildPersistedAddressMap()
        {
            // Builds a MAC-to-address map from the persisted discovered systems. Entries whose
            // IPAddress string does not parse are dropped first, so the later Parse in
            // ParseIpAddress cannot fail. With one entry holding a valid address string and one
            // holding an unparsable one, the result has a single key: the first entry's
            // MACAddress. Two kept entries sharing a MACAddress make ToDictionary throw
            // ArgumentException, and a null MACAddress throws ArgumentNullException.
            return Enumerable.ToDictionary<PersistedDiscoveredSystem, string, IPAddress>(Enumerable.Where<PersistedDiscoveredSystem>(RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems, (PersistedDiscoveredSystem system) =>
            {
                IPAddress iPAddress;
                return IPAddress.TryParse(system.IPAddress, out iPAddress);
            }), (PersistedDiscoveredSystem system) => system.MACAddress, PersistedSystemIpParser ?? (PersistedSystemIpParser = new Func<PersistedDiscoveredSystem, IPAddress>(Instance.ParseIpAddress)));
        }

        /// <summary>
        /// Only reached for systems already filtered by TryParse. On an unparsable string, Parse
        /// throws FormatException.
        /// </summary>
        internal IPAddress ParseIpAddress(PersistedDiscoveredSystem system)
        {
            return IPAddress.Parse(system.IPAddress);
        }

        internal ConcurrentDictionary<int, bool> CreateConcurrentMap()
        {
            return new ConcurrentDictionary<int, bool>();
        }
    }

    private sealed class WsusApprovalContext
    {
        public Request Request;
        public WSUSManager WsusManager;

        /// <summary>
        /// Passes the raw Arguments string to ExecuteDeclineUpdateCommand without parsing it here.
        /// Any exception, including one from a null WsusManager, is logged and swallowed.
        /// </summary>
        internal void DeclineUpdates()
        {
            try
            {
                this.WsusManager.ExecuteDeclineUpdateCommand(Request.Arguments);
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }

    /// <summary>
    /// Waits a random time under six minutes, syncs notifications, and then sets the service's
    /// policyTaskStarted flag back to 0.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct RandomDelayStateMachine : IAsyncStateMachine
    {
        public int State;
        public AsyncTaskMethodBuilder Builder;
        public MonitorService Service;
        private TaskAwaiter awaiter;

        void IAsyncStateMachine.MoveNext()
        {
            MonitorService service = this.Service;
            try
            {
                TaskAwaiter taskAwaiter;
                if (this.State != 0)
                {
                    // Next(360000) yields 0 to 359999 milliseconds, spreading the sync over up to
                    // six minutes. A draw of 90000 is logged as 00:01:30 and delays a minute and a
                    // half.
                    int num = new Random().Next(360000);
                    LogMessage(string.Format(StringResolver.GetString(-3876887), TimeSpan.FromMilliseconds((double)num)));
                    taskAwaiter = Task.Delay(num).GetAwaiter();
                    // A draw of 0 gives an already completed delay, so execution falls through
                    // without suspending.
                    if (!taskAwaiter.IsCompleted)
                    {
                        this.State = 0;
                        this.awaiter = taskAwaiter;
                        this.Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref this);
                        return;
                    }
                }
                else
                {
                    // Resume branch: the awaiter is restored and the field cleared before
                    // GetResult observes the finished delay.
                    taskAwaiter = this.awaiter;
                    this.awaiter = default(TaskAwaiter);
                    this.State = -1;
                }

                taskAwaiter.GetResult();
                // The flag is reset after SyncNotifications, even if the sync throws, and the
                // exception still faults the task.
                try
                {
                    service.SyncNotifications();
                }
                finally
                {
                    Interlocked.Exchange(ref service.policyTaskStarted, 0);
                }
            }
            catch (Exception exception)
            {
                // An exception before the sync starts leaves policyTaskStarted unchanged, because
                // only the finally around SyncNotifications clears it.
                this.State = -2;
                this.Builder.SetException(exception);
                return;
            }

            this.State = -2;
            this.Builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            this.Builder.SetStateMachine(stateMachine);
        }
    }

    /// <summary>
    /// Decides whether an elapsed time has reached a policy's threshold, comparing policy.Ordinal
    /// against minutes.
    /// </summary>
    private sealed class RecentAlertFilter
    {
        public TimeSpan Elapsed;

        internal bool IsAboveThreshold(ServiceEventPolicy policy)
        {
            // TotalMinutes is fractional, so 12.5 elapsed minutes passes a policy with Ordinal 10
            // but not one with Ordinal 15. Equality counts as reached.
            return this.Elapsed.TotalMinutes >= policy.Ordinal;
        }
    }

    private sealed class NotificationSender
    {
        public Notification Notification;
        public MonitorService Service;

        internal void SendNotification()
        {
            try
            {
                // ShouldNotify is called with false. Failures are logged with the notification and
                // the exception formatted into the resolved message, and they never reach the
                // caller.
                this.Service.ShouldNotify(this.Notification, false);
            }
            catch (Exception exception)
            {
                LogMessage(string.Format(StringResolver.GetString(-3878460), this.Notification, exception));
            }
        }
    }

    /// <summary>
    /// Owns an Autofac container built once in the constructor. Dispose disposes it along with the
    /// components it tracks.
    /// </summary>
    private sealed class ContainerHost : IDisposable
    {
        private readonly MonitorService service;
        private readonly IContainer container;

        public ContainerHost(MonitorService service)
        {
            this.service = service;
            ContainerBuilder builder = new ContainerBuilder();
            this.RegisterComponents(builder);
            // All registrations must be added in RegisterComponents before this call. The Resolve
            // methods read only from the built container.
            this.container = builder.Build(ContainerBuildOptions.None);
        }

        /// <summary>
        /// Thirty minutes, handed to the single ExpiryTimer behind ITimeTracker.
        /// </summary>
        private static readonly TimeSpan defaultTimeout = TimeSpan.FromMinutes(30d);

        /// <summary>
        /// ResolveStore returns IRequestProcessor, ResolveQueue returns IAgentTaskRunner, and
        /// ResolveSettingsCache returns ITimeTracker. Each throws if Autofac cannot build the
        /// requested service.
        /// </summary>
        internal IRequestProcessor ResolveStore()
        {
            return ResolutionExtensions.Resolve<IRequestProcessor>(this.container);
        }

        internal IAgentTaskRunner ResolveQueue()
        {
            return ResolutionExtensions.Resolve<IAgentTaskRunner>(this.container);
        }

        internal ITimeTracker ResolveSettingsCache()
        {
            return ResolutionExtensions.Resolve<ITimeTracker>(this.container);
        }

        public IVirtualizationDeviceFactory ResolveVirtualizationDevices()
        {
            return ResolutionExtensions.Resolve<IVirtualizationDeviceFactory>(this.container);
        }

        /// <summary>
        /// Where a service is registered more than once, Autofac by default resolves the last
        /// registration. So the module and data packet handler registrations at the top can be
        /// overridden by the explicit ones below. Registrations with no lifetime call create a new
        /// instance per resolution.
        /// </summary>
        private void RegisterComponents(ContainerBuilder builder)
        {
            ModuleRegistrationExtensions.RegisterModule<ComponentRegistrationModule>(builder);
            // CacheStore is a single instance, so every consumer of ICacheStore shares one cache,
            // including ThrottledNotifier and the enrollment provider below.
            Autofac.RegistrationExtensions.RegisterType<CacheStore>(builder).As<ICacheStore>().SingleInstance();
            Autofac.RegistrationExtensions.RegisterType<VMwareSessionProvider>(builder).As<IVMwareClientFactory>();
            Autofac.RegistrationExtensions.RegisterType<ConnectorDetailsCache>(builder).As<IConnectorRepository>();
            Autofac.RegistrationExtensions.RegisterType<DataPacketRequestHandler>(builder).As<IRequestProcessor>();
            ActionHandlerExtensions.RegisterDataPacketHandlers(builder, false);
            this.RegisterCoreServices(builder);
            this.RegisterPluginModules(builder);
            Autofac.RegistrationExtensions.RegisterType<CommandDispatcher>(builder);
            Autofac.RegistrationExtensions.RegisterType<CachedConnectorDetailsProvider>(builder).As<IConnectorLookup>();
            // Lambda registrations construct their component from explicitly resolved arguments,
            // tying it to the concrete types named here rather than to whichever constructor
            // Autofac would choose.
            Autofac.RegistrationExtensions.Register<ConnectorDetailsProvider>(builder, (IComponentContext ctx) => new ConnectorDetailsProvider(ctx.Resolve<CommandDispatcher>(), ctx.Resolve<IConnectorRepository>())).As<IConnectorDetailsSource>();
            Autofac.RegistrationExtensions.Register<MobileDeviceResolver>(builder, new Func<IComponentContext, MobileDeviceResolver>(this.CreateMobileDevices)).As<IMobileDeviceLookup>();
            // DataPacketDispatcher is one instance per lifetime scope. The three forwarding
            // registrations below resolve that same instance as IMessageTransport,
            // IServerModuleLocator and IDeviceEnrollmentClient, so within one scope all three
            // interfaces share its state.
            Autofac.RegistrationExtensions.RegisterType<DataPacketDispatcher>(builder).InstancePerLifetimeScope();
            Autofac.RegistrationExtensions.Register<DataPacketDispatcher>(builder, (IComponentContext ctx) => ctx.Resolve<DataPacketDispatcher>()).As<IMessageTransport>();
            Autofac.RegistrationExtensions.Register<DataPacketDispatcher>(builder, (IComponentContext ctx) => ctx.Resolve<DataPacketDispatcher>()).As<IServerModuleLocator>();
            Autofac.RegistrationExtensions.Register<DataPacketDispatcher>(builder, (IComponentContext ctx) => ctx.Resolve<DataPacketDispatcher>()).As<IDeviceEnrollmentClient>();
            Autofac.RegistrationExtensions.Register<ThrottledNotifier>(builder, (IComponentContext ctx) => new ThrottledNotifier(ctx.Resolve<DataPacketDispatcher>(), ctx.Resolve<ICacheStore>(), ctx.Resolve<ILogger>())).As<IDeviceStateSetter>();
            Autofac.RegistrationExtensions.RegisterType<VMwareDataSender>(builder).As<IVMwareDataPublisher>();
            Autofac.RegistrationExtensions.RegisterType<VirtualizationDataSubmitter>(builder).As<IVirtualizationSyncClient>();
            Autofac.RegistrationExtensions.Register<RequestProcessorFactory>(builder, new Func<IComponentContext, RequestProcessorFactory>(this.CreateRequestHandler)).As<IPolicyProvider2>();
            Autofac.RegistrationExtensions.RegisterType<VMwareConnectionFactory>(builder);
            Autofac.RegistrationExtensions.Register<ConnectionRetryProxy>(builder, (IComponentContext ctx) => new ConnectionRetryProxy(ctx.Resolve<VMwareConnectionFactory>(), ctx.Resolve<IVMwareClientFactory>())).AsImplementedInterfaces();
            Autofac.RegistrationExtensions.RegisterType<ConfigReader>(builder).AsImplementedInterfaces();
            Autofac.RegistrationExtensions.RegisterType<VirtualizationConnectorBinding>(builder);
            Autofac.RegistrationExtensions.Register<DecoratedEntityProvider>(builder, (IComponentContext ctx) => new DecoratedEntityProvider(ctx.Resolve<VirtualizationConnectorBinding>(), ctx.Resolve<IDeviceStateSetter>())).AsImplementedInterfaces();
            Autofac.RegistrationExtensions.RegisterType<VMwareConnector>(builder);
            Autofac.RegistrationExtensions.Register<ConnectorDataProvider2>(builder, (IComponentContext ctx) => new ConnectorDataProvider2(ctx.Resolve<VMwareConnector>(), ctx.Resolve<IDeviceStateSetter>())).AsImplementedInterfaces();
            Autofac.RegistrationExtensions.RegisterType<RuntimeSettingsProvider>(builder).As<IVirtualizationStore>();
            // ExpiryTimer is a singleton, so every ITimeTracker consumer shares one 30-minute
            // timer.
            Autofac.RegistrationExtensions.Register<ExpiryTimer>(builder, (IComponentContext ctx) => new ExpiryTimer(defaultTimeout)).As<ITimeTracker>().SingleInstance();
            Autofac.RegistrationExtensions.RegisterType<ConnectorSyncService>(builder).As<IConnectorOperations>();
            Autofac.RegistrationExtensions.RegisterType<SyncJobHandler>(builder).As<IAgentTaskRunner>();
            Autofac.RegistrationExtensions.RegisterType<ServerModuleInstaller>(builder).As<IServerModuleSink>();
            Autofac.RegistrationExtensions.RegisterType<DataPacketEventLogger>(builder).As<IEventLogWriter2>();
            // The container disposes instances returned by delegate registrations unless they are
            // marked ExternallyOwned. The event log writer here is not marked. The orchestrator
            // and notification manager below are marked, since they are the service's own objects.
            Autofac.RegistrationExtensions.Register<IEventLogWriter>(builder, new Func<IComponentContext, IEventLogWriter>(this.GetHardwareAccess)).As<IEventLogWriter>();
            Autofac.RegistrationExtensions.RegisterType<CommandHandlerStub>(builder).As<ILogger>();
            Autofac.RegistrationExtensions.RegisterType<JsonHelper>(builder).SingleInstance();
            // JsonHelper is a singleton, so FormatterProxy and ResolverWrapper, both singletons
            // too, wrap the same helper.
            Autofac.RegistrationExtensions.Register<FormatterProxy>(builder, (IComponentContext ctx) => new FormatterProxy(ctx.Resolve<JsonHelper>())).As<HandlerContext>().SingleInstance();
            Autofac.RegistrationExtensions.Register<ResolverWrapper>(builder, (IComponentContext ctx) => new ResolverWrapper(ctx.Resolve<JsonHelper>())).As<IBeyService>().SingleInstance();
            Autofac.RegistrationExtensions.Register<NetworksOrchestrator>(builder, new Func<IComponentContext, NetworksOrchestrator>(this.GetNetworksOrchestrator)).As<INetworksOrchestrator>().ExternallyOwned();
            Autofac.RegistrationExtensions.Register<NotificationManager>(builder, new Func<IComponentContext, NotificationManager>(this.GetNotificationManager)).As<INotificationManager>().ExternallyOwned();
            Autofac.RegistrationExtensions.RegisterType<NetworkDeviceSynchronizer>(builder).As<IConnectorDeviceReceiver>();
            Autofac.RegistrationExtensions.RegisterType<VirtualizationDeviceFactory>(builder).As<IVirtualizationDeviceFactory>();
            // A new CachedDeviceEnrollmentProvider is built on each resolution. It combines the
            // scope's dispatcher, as IDeviceEnrollmentClient, with the shared cache store.
            Autofac.RegistrationExtensions.Register<VirtualizationItemAvailabilityChecker>(builder, (IComponentContext ctx) => new VirtualizationItemAvailabilityChecker(new CachedDeviceEnrollmentProvider(ctx.Resolve<IDeviceEnrollmentClient>(), ctx.Resolve<ICacheStore>()), ctx.Resolve<IVirtualizationItemMapper>(), ctx.Resolve<ILogger>())).As<IOptionalFlagChecker>();
            Autofac.RegistrationExtensions.Register<VirtualizationProviderFactory>(builder, (IComponentContext ctx) => new VirtualizationProviderFactory(ctx.Resolve<VMwareConnector>(), ctx.Resolve<VirtualizationConnectorBinding>(), ctx.Resolve<ILogger>())).As<IVirtualizationItemMapper>();
            Autofac.RegistrationExtensions.RegisterType<CommandResolver>(builder).As<IArcProvider>();
        }

        private void RegisterCoreServices(ContainerBuilder builder)
        {
            Autofac.RegistrationExtensions.RegisterType<HyperVConnectionTester>(builder).As<ITestConnectionRunner>();
            Autofac.RegistrationExtensions.RegisterType<VMwareConnectionTester>(builder).As<IVmwareConnectionTester>();
            Autofac.RegistrationExtensions.RegisterType<XenConnectionTester>(builder).As<ITestXenConnection>();
        }

        private void RegisterPluginModules(ContainerBuilder builder)
        {
            Autofac.RegistrationExtensions.RegisterType<ConnectorResolver>(builder).As<IConnectorProvider>();
            Type updaterType = typeof(IAsyncDeviceUpdater);
            // Scans every type in the assembly that defines ContainerHost for types assignable to
            // IAsyncDeviceUpdater. Each match is registered once per ConnectorTypeAttribute, named
            // by that attribute's connector type string, with IAsyncDeviceUpdater as the service.
            // A type with two attributes can be resolved under two names, and one with no
            // attributes is not registered. A type-load failure in GetTypes propagates out of the
            // constructor.
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                if (updaterType.IsAssignableFrom(type))
                {
                    List<ConnectorTypeAttribute> list = TypeAttributeExtensions.GetAttributes(type);
                    if (CollectionChecks.ListHasItems<ConnectorTypeAttribute>(list))
                    {
                        foreach (ConnectorTypeAttribute attribute in list)
                        {
                            Autofac.RegistrationExtensions.RegisterType(builder, type).Named(attribute.GetConnectorType().ToString(), updaterType);
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            this.container.Dispose();
        }

        private MobileDeviceResolver CreateMobileDevices(IComponentContext context)
        {
            // Gives MobileDeviceResolver the service's FindMobileDevice method as a delegate, so
            // each lookup calls into the service when the resolver invokes it.
            return new MobileDeviceResolver(new Func<string, MobileDevice>(this.service.FindMobileDevice));
        }

        private RequestProcessorFactory CreateRequestHandler(IComponentContext context)
        {
            // The factory receives a delegate instead of a request manager, so GetRequestManager2
            // runs only when the factory invokes it, not when the factory is resolved.
            return new RequestProcessorFactory(new Func<IRequestManager>(this.GetRequestManager), context.Resolve<ILogger>());
        }

        private IRequestManager GetRequestManager()
        {
            return this.service.GetRequestManager2();
        }

        private IEventLogWriter GetHardwareAccess(IComponentContext context)
        {
            return this.service.eventLog;
        }

        private NetworksOrchestrator GetNetworksOrchestrator(IComponentContext context)
        {
            // EnsureNetworkOrchestrator is called on each resolution of INetworksOrchestrator. The
            // registration is ExternallyOwned, so disposing the container leaves the orchestrator
            // alone.
            return this.service.EnsureNetworkOrchestrator();
        }

        private NotificationManager GetNotificationManager(IComponentContext context)
        {
            // Returns the service's notificationFilter field as the INotificationManager. It is
            // ExternallyOwned, so the container does not dispose it.
            return this.service.notificationFilter;
        }
    }

    private sealed partial class RebrandingSettingsUpdater
    {
        public MonitorService Service;
        public RebrandingSettingsParameters Parameters;
        public ServerInfo ServerInfo;
    }
}
