using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.SCOM;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Types;
using RalleZa.Types.Deployment;
using RalleZa.Types.Discovery;
using RalleZa.Types.RD;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// Members the other pieces call and no piece held: the starts of the two hand-written async state
/// machines (RandomDelayStateMachine, BackupStatusCheckStateMachine) and the state machine's fields.
/// </summary>
public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// The hard drives' cache and status, and the command families the server sends as one command
    /// carrying the family's command (PatchCommand, PolicyCommand...); made when first used.
    /// </summary>
    private Lazy<HardDriveHandler> hardDrives;
    private Lazy<CommandFamilyHandler> commandFamilies;

    private Lazy<HardDriveHandler> hardDriveHandler => hardDrives ?? (hardDrives = new Lazy<HardDriveHandler>(() => new HardDriveHandler { Service = this }));

    private Lazy<CommandFamilyHandler> CommandFamilies => commandFamilies ?? (commandFamilies = new Lazy<CommandFamilyHandler>(() => new CommandFamilyHandler { Service = this }));

    private Lazy<CommandFamilyHandler> patchHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> policyHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> softwareHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> scriptHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> backupHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> antivirusHandler => CommandFamilies;

    private Lazy<CommandFamilyHandler> networkHandler => CommandFamilies;

    /// <summary>
    /// The files a diagnostic package takes when the request names none: the agent's logs.
    /// </summary>
    private const string DEFAULT_ZIP_SERVICE_SEARCH_PATTERN = "*.log";

    /// <summary>
    /// Waits a random delay of up to 6 minutes, then syncs the notifications (RandomDelayStateMachine).
    /// </summary>
    private Task RunStartupAsync()
    {
        var stateMachine = new RandomDelayStateMachine { Service = this, Builder = AsyncTaskMethodBuilder.Create(), State = -1 };
        stateMachine.Builder.Start(ref stateMachine);
        return stateMachine.Builder.Task;
    }

    private sealed partial class BackgroundCheckHost
    {
        /// <summary>
        /// Reports the backup agent's installation status when it is due (BackupStatusCheckStateMachine).
        /// </summary>
        internal Task ProcessBackupAsync(CancellationToken token)
        {
            var stateMachine = new BackupStatusCheckStateMachine { Owner = this, Token = token, Builder = AsyncTaskMethodBuilder.Create(), State = -1 };
            stateMachine.Builder.Start(ref stateMachine);
            return stateMachine.Builder.Task;
        }

        internal partial struct BackupStatusCheckStateMachine
        {
            public int State;
            public AsyncTaskMethodBuilder Builder;
            public BackgroundCheckHost Owner;
            public CancellationToken Token;
            private TaskAwaiter awaiter;
        }
    }

    /// <summary>
    /// Starts a task on a monitored object ("objectId|taskId") for a queued SCOM request.
    /// </summary>
    private sealed class ScomMonitoredObjectCommand
    {
        public Request Request;
        public Manager Manager;

        internal void Execute9()
        {
            try
            {
                string[] tokens = Request.Arguments.Replace(RalleZa.Constants.RequestArgumentsSeparatorRaw, RalleZa.Constants.RequestArgumentsSeparatorEncoded).Split('|');
                Manager.StartMonitoredObjectTask(tokens[0], tokens[1]);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// Runs a command on a task result ("resultId|command") for a queued SCOM operation.
    /// </summary>
    private sealed class EraQueuedRequestState
    {
        public Request Request;
        public Manager Manager;

        internal void Execute8()
        {
            try
            {
                string[] tokens = Request.Arguments.Replace(RalleZa.Constants.RequestArgumentsSeparatorRaw, RalleZa.Constants.RequestArgumentsSeparatorEncoded).Split('|');
                Manager.ExecuteMonitoredObjectTaskResultCommand(tokens[0], (SCOMMonitoredObjectTaskResultCommand)int.Parse(tokens[1]));
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// Measures each relay the server names (the remote-control command): SampleCount queries each,
    /// each given TimeoutSeconds; the fastest answer of every relay that answered is sent to the
    /// server.
    /// </summary>
    private sealed class RdScoreReporter
    {
        public MonitorService owner;
        public ushort TimeoutSeconds;
        public byte SampleCount;
        public string[] MeasureTargets;

        internal void MeasureAndReport()
        {
            try
            {
                var client = new FileTransferClient(TimeSpan.FromSeconds(TimeoutSeconds));
                var scores = new List<RDScore>();
                foreach (string target in MeasureTargets.Where(t => !string.IsNullOrWhiteSpace(t)))
                {
                    RDScore best = null;
                    for (int sample = 0; sample < SampleCount; sample++)
                    {
                        var query = client.QueryScoreAsync(target);
                        RDScore score = query.Wait(TimeSpan.FromSeconds(TimeoutSeconds)) ? query.Result : null;
                        if (score != null && (best == null || score.Score < best.Score))
                        {
                            best = score;
                        }
                    }

                    if (best != null)
                    {
                        scores.Add(best);
                    }
                }

                owner.requestManager.SetRDScores(scores.ToArray());
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// Brings the monitored network devices' states up to date (the service's timer starts it).
    /// </summary>
    private sealed class DeviceNotifier
    {
        public NetworksOrchestrator Orchestrator;

        internal void Update()
        {
            try
            {
                Orchestrator.UpdateDeviceStates();
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// A deployment request and the discovered systems it names by address.
    /// </summary>
    private sealed class DeploymentContext
    {
        public DeploymentRequest Request;

        internal bool Matches(DiscoveredSystem system)
        {
            return system != null && Request.IPAddresses.Contains(system.IPAddress, StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Runs the background jobs the service queues (ProcessCommandAsync): the connectors' data once
    /// their settings expired, restarting the expiry; the monitored networks from the server.
    /// </summary>
    private sealed class SyncJobHandler : IAgentTaskRunner
    {
        private readonly IConnectorOperations connectors;
        private readonly ITimeTracker expiry;
        private readonly INetworksOrchestrator networks;

        public SyncJobHandler(IConnectorOperations connectors, ITimeTracker expiry, INetworksOrchestrator networks)
        {
            this.connectors = connectors;
            this.expiry = expiry;
            this.networks = networks;
        }

        public Task ProcessAsync(AgentTask task, CancellationToken cancellationToken)
        {
            switch (task)
            {
                case AgentTask.RefreshNetworks:
                    return Task.Run(() => networks.GetNetworksSettings(true), cancellationToken);
                default:
                    expiry.Start();
                    return connectors.RefreshAllAsync(cancellationToken);
            }
        }
    }

    private sealed partial class RebrandingSettingsUpdater
    {
        /// <summary>
        /// Asks the server for the branding that changed (support info, logo, icon) and records the
        /// server's hashes of what was asked for, so the same branding is not asked for again.
        /// </summary>
        internal void ApplyRebranding()
        {
            try
            {
                if (!Parameters.SupportInfo && !Parameters.LogoSettings && !Parameters.IconSettings)
                {
                    return;
                }

                RebrandingSettings settings = Service.requestManager.GetRebrandingSettings(Parameters);
                if (settings == null)
                {
                    return;
                }

                if (Parameters.SupportInfo)
                {
                    RuntimeSettings.SupportInfoHash = ServerInfo.SupportInfoHash;
                }

                if (Parameters.LogoSettings)
                {
                    RuntimeSettings.LogoHash = ServerInfo.LogoHash;
                }

                if (Parameters.IconSettings)
                {
                    RuntimeSettings.IconHash = ServerInfo.IconHash;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// Keeps the service's copy of the hard drives current and sends them with their status.
    /// </summary>
    private sealed class HardDriveHandler
    {
        public MonitorService Service;

        internal void Refresh()
        {
            HardDrives hardDrives = DataFactory.GetHardDrives();
            if (hardDrives != null)
            {
                Service.CachedHardDrives = hardDrives;
            }
        }

        internal void SendStatus()
        {
            try
            {
                Refresh();
                if (Service.CachedHardDrives != null)
                {
                    Service.requestManager.SetHardDrives(Service.CachedHardDrives);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    /// <summary>
    /// A command family: its arguments carry the command to run ({"Command", "Arguments"}, as an
    /// asynchronous request does), which is dispatched on the thread pool.
    /// </summary>
    private sealed class CommandFamilyHandler
    {
        public MonitorService Service;

        internal void Execute(string arguments)
        {
            Request request = ReadInnerRequest(new Request(RuntimeSettings.ComputerIdentifier, null, Command.NoOperation, arguments));
            Task.Factory.StartNew(() => Service.DispatchRequest(request));
        }
    }
}
