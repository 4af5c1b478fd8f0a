/*
 * Forwards agent data and requests between the agent and its server. It prefers a shared relay
 * websocket managed by a WebSocketRequestManager, and falls back to a newly obtained
 * ServerConnection when that socket is absent, disconnected or throws. Most public Set/Report
 * methods build two lambdas, one for the websocket manager and one for the server connection, and
 * hand them to SetupAction (queued on the thread pool) or RealtimeSetupAction (run on the caller's
 * thread). The constructor and Restart build the websocket manager from the relay URL and decoded
 * token in the runtime settings, Start opens it, and Stop tears it down so later calls go straight
 * to the server. Requests arriving on a socket are re-dispatched on the thread pool to handlers
 * added through AddRequestReceivedHandler, while connection state lives in static flags that every
 * instance shares and reports to SubscribeCommunication listeners.
 */
using ELLEDEX.Framework.Utils;
using RalleZa.CommandHandlers;
using RalleZa.Common.Types;
using RalleZa.Service.Communication;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Discovery;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia.Edr;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.SystemFields;
using RalleZa.Types.Terminal;
using RalleZa.Types.WebSockets;
using Command = RalleZa.Types.WebSockets.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

public sealed partial class CommunicationRequestManager : IRequestManager, ICommunicationHost
{
    /// <summary>
    /// Signature for connection-state listeners. They receive the combined flag value built by
    /// GetWebSocketType, not just the single flag that changed.
    /// </summary>
    public delegate void CommunicationStateHandler(WebSocketCommunication state);

    /// <summary>
    /// Guards Start, Stop and Restart, so that tearing down and rebuilding _webSocketRequestManager
    /// is not interleaved between those three. Other members read that field without taking this
    /// lock.
    /// </summary>
    private readonly object _lock = new object();
    /// <summary>
    /// Static, so one client is shared by every instance of this class. It is created or replaced
    /// in GetOrCreateAgentWebSocketClient and reused while its state is Connecting or Open.
    /// </summary>
    private static AgentWebSocketClient s_WS;
    /// <summary>
    /// Together with s_WSSetupRetries, drives the wait in GetOrCreateAgentWebSocketClient. While a
    /// time is recorded here, no new client is built until (retries + 1) * 2 minutes have passed
    /// since it.
    /// </summary>
    private static DateTime? s_WSSetupTime;
    private static volatile int s_WSSetupRetries = 0;
    /// <summary>
    /// Both connection flags are static and volatile, so the unlocked early-exit checks in
    /// OnConnectionStatusChange and UpdateConnectedUnsecureState see the latest write.
    /// GetWebSocketType reads both of them to build the reported value.
    /// </summary>
    private static volatile bool s_IsConnectedToRelayUnsecure = false;
    private static volatile bool s_IsConnectedToRelaySecure = false;
    /// <summary>
    /// Serializes the read, modify and notify sequence in the two state-update methods. Each change
    /// is therefore compared against the value just before it, and subscribers get one notification
    /// per actual change of the combined value.
    /// </summary>
    private static object s_MiddleWSTypeChangedLock = new object();
    /// <summary>
    /// Static multicast delegate that is changed only through the compare-and-swap loops below. It
    /// is invoked while s_MiddleWSTypeChangedLock is held.
    /// </summary>
    private static CommunicationStateHandler OnWebSocketTypeChanged;

    /// <summary>
    /// Stores the dependencies before calling SetupSharedWebSocketClient, because that method reads
    /// _localSettings, _services and _cancellation. The websocket manager is built here but not
    /// started, so Start must run before the relay path can report itself connected.
    /// </summary>
    public CommunicationRequestManager(IRuntimeSettings localSettings, IServiceConfigurationService services, CancellationToken cancellation)
    {
        _localSettings = localSettings;
        _cancellation = cancellation;
        _services = services;
        SetupSharedWebSocketClient();
    }

    /// <summary>
    /// Builds a flags value from the two static booleans. Neither set gives the default (zero)
    /// value, only the secure one gives RelaySecure, and both give RelayUnsecure | RelaySecure.
    /// </summary>
    private static WebSocketCommunication GetWebSocketType()
    {
        var WSType = default(WebSocketCommunication);
        if (s_IsConnectedToRelayUnsecure)
            WSType |= WebSocketCommunication.RelayUnsecure;
        if (s_IsConnectedToRelaySecure)
            WSType |= WebSocketCommunication.RelaySecure;
        return WSType;
    }

    /// <summary>
    /// Adds a handler without a lock. Delegates are immutable, so the loop combines the handler
    /// into a snapshot and publishes it with CompareExchange only if the field still holds that
    /// snapshot. If another thread changed the field in between, CompareExchange returns the newer
    /// value and the loop retries from it. A null handler leaves the list unchanged, because
    /// Delegate.Combine then returns the other operand.
    /// </summary>
    private static void AddWebSocketTypeChangeHandler(CommunicationStateHandler handler)
    {
        var OriginalOnWebSocketTypeChanged = OnWebSocketTypeChanged;
        CommunicationStateHandler LocalOnWebSocketTypeChanged;
        do
        {
            LocalOnWebSocketTypeChanged = OriginalOnWebSocketTypeChanged;
            var CompareWithOriginalOnWebSocketTypeChanged = (CommunicationStateHandler) Delegate.Combine(LocalOnWebSocketTypeChanged, handler);
            OriginalOnWebSocketTypeChanged = Interlocked.CompareExchange(ref OnWebSocketTypeChanged, CompareWithOriginalOnWebSocketTypeChanged, LocalOnWebSocketTypeChanged);
        }
        while (ReferenceEquals(OriginalOnWebSocketTypeChanged, LocalOnWebSocketTypeChanged) == false);
    }

    /// <summary>
    /// Same compare-and-swap loop as the add method, but using Delegate.Remove. That removes the
    /// last matching occurrence and leaves the list unchanged when the handler is absent. Removing
    /// the only remaining handler sets the field back to null.
    /// </summary>
    private static void RemoveWebSocketTypeChangeHandler(CommunicationStateHandler handler)
    {
        var OriginalOnWebSocketTypeChanged = OnWebSocketTypeChanged;
        CommunicationStateHandler LocalOnWebSocketTypeChanged;
        do
        {
            LocalOnWebSocketTypeChanged = OriginalOnWebSocketTypeChanged;
            var CompareWithOriginalOnWebSocketTypeChanged = (CommunicationStateHandler) Delegate.Remove(LocalOnWebSocketTypeChanged, handler);
            OriginalOnWebSocketTypeChanged = Interlocked.CompareExchange(ref OnWebSocketTypeChanged, CompareWithOriginalOnWebSocketTypeChanged, LocalOnWebSocketTypeChanged);
        }
        while (ReferenceEquals(OriginalOnWebSocketTypeChanged, LocalOnWebSocketTypeChanged) == false);
    }

    /// <summary>
    /// Registers first, then invokes the handler once with the current state, so the subscriber
    /// starts from a known value without waiting for a change. A change that lands between these
    /// two steps can reach the handler either before or after this initial call.
    /// </summary>
    public static void SubscribeCommunication(CommunicationStateHandler handler)
    {
        AddWebSocketTypeChangeHandler(handler);
        handler?.Invoke(GetWebSocketType());
    }

    /// <summary>
    /// Removal follows delegate equality: the same method on the same target must be passed for it
    /// to take effect.
    /// </summary>
    public static void UnsubscribeCommunication(CommunicationStateHandler handler)
    {
        RemoveWebSocketTypeChangeHandler(handler);
    }

    /// <summary>
    /// Instance counterpart of the static handler helpers, using the same lock-free loop on
    /// _requestReceived. Handlers added here are called from thread-pool tasks started by
    /// OnRequestReceived, not on the socket's own thread.
    /// </summary>
    public void AddRequestReceivedHandler(Action<Request> handler)
    {
        var OriginalOnRequestReceived = _requestReceived;
        Action<Request> LocalRequestReceived;
        do
        {
            LocalRequestReceived = OriginalOnRequestReceived;
            var CompareRequestReceived = (Action<Request>)Delegate.Combine(LocalRequestReceived, handler);
            OriginalOnRequestReceived = Interlocked.CompareExchange(ref _requestReceived, CompareRequestReceived, LocalRequestReceived);
        } while (!ReferenceEquals(OriginalOnRequestReceived, LocalRequestReceived));
    }

    /// <summary>
    /// Removal through the same compare-and-swap loop. A handler that was never added leaves
    /// _requestReceived unchanged.
    /// </summary>
    public void RemoveRequestReceivedHandler(Action<Request> handler)
    {
        var OriginalOnRequestReceived = _requestReceived;
        Action<Request> LocalRequestReceived;
        do
        {
            LocalRequestReceived = OriginalOnRequestReceived;
            var CompareRequestReceived = (Action<Request>)Delegate.Remove(LocalRequestReceived, handler);
            OriginalOnRequestReceived = Interlocked.CompareExchange(ref _requestReceived, CompareRequestReceived, LocalRequestReceived);
        } while (!ReferenceEquals(OriginalOnRequestReceived, LocalRequestReceived));
    }

    #region IRequestManager

    /// <summary>
    /// Pattern used by most setters below. The first lambda sends through the websocket manager,
    /// which needs no identifier. The second passes _localSettings.ComputerIdentifier to the server
    /// connection. SetupAction queues the work, so this returns before anything is sent, and any
    /// failure is only logged.
    /// </summary>
    public void SetComputerDetails(ComputerDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetComputerDetails(data),
            wsClient => wsClient.SetComputerDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetServices(InstalledServices data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetServices(data),
            wsClient => wsClient.SetServices(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Same queued pattern as SetServices, but with the websocket and server methods for the full
    /// service list.
    /// </summary>
    public void SetAllServices(InstalledServices data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAllServices(data),
            wsClient => wsClient.SetAllServices(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetLoggedInUsers(LoggedInUsers data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetLoggedInUsers(data),
            wsClient => wsClient.SetLoggedInUsers(_localSettings.ComputerIdentifier, data)
        );
    }

    public void RegisterNetworkInterfacesV2(NetworkInterfacesData data)
    {
        try
        {
            var AddressesList = data.NetworkInterfaces;
            string GetAllIPs = String.Join("-", AddressesList.Select(x => x.MacAddress + "~" + String.Join(",", x.IpV4Addresses) + "~" + String.Join(",", x.IpV6Addresses)));
            string TotalString = "NETWORK:" + GetAllIPs;
            string Salt = $"{AddressesList.Length}-NET_SALT_";
            string Hashed = null;
            // If hashing throws, Hashed stays null. The exchange below then stores null, and a
            // send happens only if the previous stored hash was not null.
            try
            {
                Hashed = Encryption.HashStringSHA512(TotalString, Salt);
            }
            catch ( Exception ex )
            {
                Err(ex);
            }

            // Exchange stores the new hash and returns the previous one in a single atomic step,
            // so two concurrent calls with identical data do not both see a change. Sending
            // happens only when the returned old value differs from the new one.
            if (Interlocked.Exchange(ref _lastNetworkInterfacesHash, Hashed) != Hashed)
            {
                // if it got changed only send updated versions
                Log($"RegisterNetworkInterfaces[{AddressesList.Length}] - sending");
                try
                {
                    // Runs synchronously rather than queued, so a failure on the server path
                    // surfaces in the catch below. Exceptions from the websocket path are
                    // swallowed inside RealtimeSetupAction and never reach this catch.
                    RealtimeSetupAction(
                        () => _webSocketRequestManager.RegisterNetworkInterfacesV2( data ),
                        wsClient => wsClient.RegisterNetworkInterfaces( _localSettings.ComputerIdentifier, data )
                    );

                    Log($"RegisterNetworkInterfaces - sent" );
                }
                catch ( Exception ex )
                {
                    // Clearing the stored hash makes the next call with the same interfaces send
                    // again instead of being treated as unchanged.
                    _lastNetworkInterfacesHash = null;
                    Err( ex );
                }
            }
        }
        catch ( Exception ex )
        {
            Err( ex );
        }
    }

    public void SetNetworkStatuses(NetworkStatuses data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetNetworkStatuses(data),
            wsClient => wsClient.SetNetworkStatuses(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetTasks(Tasks data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetTasks(data),
            wsClient => wsClient.SetTasks(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetProcesses(RunningProcesses data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetProcesses(data),
            wsClient => wsClient.SetProcesses(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetHardDrives(HardDrives data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetHardDrives(data),
            wsClient => wsClient.SetHardDrives(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Realtime: runs on the caller's thread. When the websocket is missing, disconnected or fails,
    /// the Send call is tried next with the computer identifier and data wrapped together. The
    /// server connection is used only if Send returns false.
    /// </summary>
    public void SetTerminalState(TerminalState data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetTerminalState(data),
            wsClient => wsClient.SetTerminalState(_localSettings.ComputerIdentifier, data),
            () => Send(Command.SetTerminalState, new ComputerDataWrapper<TerminalState>() { Identifier = _localSettings.ComputerIdentifier, Data = data }, out _)
        );
    }

    /// <summary>
    /// Same three-step realtime path as SetTerminalState, with PowerShell state and its own
    /// command.
    /// </summary>
    public void SetPowerShellState(PowerShellState data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetPowerShellState(data),
            wsClient => wsClient.SetPowerShellState(_localSettings.ComputerIdentifier, data),
            () => Send(Command.SetPowerShellState, new ComputerDataWrapper<PowerShellState>() { Identifier = _localSettings.ComputerIdentifier, Data = data }, out _)
        );
    }

    public void SetHardwareInfo(HardwareInfo data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetHardwareInfo(data),
            wsClient => wsClient.SetHardwareInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// The websocket and server method names differ here (SetHardwareHistory versus
    /// SetHardwareHistories). Both receive the same data.
    /// </summary>
    public void SetHardwareHistory(HardwareHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetHardwareHistory(data),
            wsClient => wsClient.SetHardwareHistories(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetEventLogSources(EventLogSources data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetEventLogSources(data),
            wsClient => wsClient.SetEventLogSources(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAllEventLogSources(EventLogSources data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAllEventLogSources(data),
            wsClient => wsClient.SetAllEventLogSources(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// The log name, source and item count are passed unchanged to both paths. Only the server path
    /// adds the computer identifier in front.
    /// </summary>
    public void SetEventLogItems(String logName, String source, int numberOfItems, EventLogItem[] data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetEventLogItems(logName, source, numberOfItems, data),
            wsClient => wsClient.SetEventLogItems(_localSettings.ComputerIdentifier, logName, source, numberOfItems, data)
        );
    }

    public void SetEventLogItemsByType(String logName, String source, int numberOfItems, bool byInformation, bool byWarning, bool byError, EventLogItem[] data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetEventLogItemsByType(logName, source, numberOfItems, byInformation, byWarning, byError, data),
            wsClient => wsClient.SetEventLogItemsByType(_localSettings.ComputerIdentifier, logName, source, numberOfItems, byInformation, byWarning, byError, data)
        );
    }

    public void SetEventLogItemDetails(String logName, String source, int numberOfItems, EventLogItemDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetEventLogItemDetails(logName, source, numberOfItems, data),
            wsClient => wsClient.SetEventLogItemDetails(_localSettings.ComputerIdentifier, logName, source, numberOfItems, data)
        );
    }

    public void SetCPUHistory(CPUHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetCPUHistory(data),
            wsClient => wsClient.SetCPUHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetMemoryHistory(MemoryHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetMemoryHistory(data),
            wsClient => wsClient.SetMemoryHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetNetworkHistory(NetworkHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetNetworkHistory(data),
            wsClient => wsClient.SetNetworkHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPingHistories(PingHistory[] data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPingHistories(data),
            wsClient => wsClient.SetPingHistories(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Unlike most setters, the server call here takes the address instead of the computer
    /// identifier.
    /// </summary>
    public void SetPingHistory(String address, PingHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPingHistory(address, data),
            wsClient => wsClient.SetPingHistory(address, data)
        );
    }

    public void SetPortStatuses(String address, PortStatuses data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPortStatuses(address, data),
            wsClient => wsClient.SetPortStatuses(address, data)
        );
    }

    /// <summary>
    /// Passing false for webSocketClientSecurity makes the server fallback open a non-secure
    /// connection regardless of _localSettings.Secure. The websocket path is not affected by this
    /// flag.
    /// </summary>
    public void ReportErrors(ErrorType data)
    {
        SetupAction(
            () => _webSocketRequestManager.ReportErrors(data),
            wsClient => wsClient.ReportErrors(data),
            webSocketClientSecurity: false
        );
    }

    public void SetIISDetails(IISDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetIISDetails(data),
            wsClient => wsClient.SetIISDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetIISWebSites(IISWebSites data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetIISWebSites(data),
            wsClient => wsClient.SetIISWebSites(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetIISApplicationPools(IISApplicationPools data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetIISApplicationPools(data),
            wsClient => wsClient.SetIISApplicationPools(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADDetails(ADDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADDetails(data),
            wsClient => wsClient.SetADDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADUser(ADUser data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADUser(data),
            wsClient => wsClient.SetADUser(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADUserGroups(ADUserGroups data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADUserGroups(data),
            wsClient => wsClient.SetADUserGroups(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADUserSearchResult(ADUserSearchResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADUserSearchResult(data),
            wsClient => wsClient.SetADUserSearchResult(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADLockedUsers(ADLockedUsers data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADLockedUsers(data),
            wsClient => wsClient.SetADLockedUsers(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADGroup(ADGroup data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADGroup(data),
            wsClient => wsClient.SetADGroup(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetADGroupSearchResult(ADGroupSearchResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetADGroupSearchResult(data),
            wsClient => wsClient.SetADGroupSearchResult(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// updateLocal is forwarded unchanged to both the websocket and server calls.
    /// </summary>
    public void SetPCConfiguration(PCConfiguration data, bool updateLocal)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPCConfiguration(data, updateLocal),
            wsClient => wsClient.SetPCConfiguration(_localSettings.ComputerIdentifier, data, updateLocal)
        );
    }

    public void SetFolderContent(FolderContent data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetFolderContent(data),
            wsClient => wsClient.SetFolderContent(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Bypasses the websocket entirely. The work is queued on the thread pool and always goes
    /// through a new server connection, with failures only logged.
    /// </summary>
    public void SetFileContent(FileContent data)
    {
        QueueSetupActionNoFallback(
            wsClient => wsClient.SetFileContent(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Synchronous and server-only. SetupActionNoFallback has no try, so a failure in creating the
    /// connection or sending reaches this method's caller.
    /// </summary>
    public void SendDiagnosticLogsPackage(string relativeDestinationPath, FileContent data)
    {
        Action<ServerConnection> wsClient = client =>
            client.SendDiagnosticLogsPackage(_localSettings.ComputerIdentifier, relativeDestinationPath, data);

        SetupActionNoFallback(wsClient);
    }

    /// <summary>
    /// Same queued, server-only path as SetFileContent.
    /// </summary>
    public void SetFileTail(FileTail data)
    {
        QueueSetupActionNoFallback(
            wsClient => wsClient.SetFileTail(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWUUpdatesStatus(WUStatus data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWUUpdatesStatus(data),
            wsClient => wsClient.SetWUUpdatesStatus(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeServers(ExchangeServers data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeServers( data ),
            wsClient => wsClient.SetExchangeServers( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetExchangeMailboxes(ExchangeMailboxesSearchResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeMailboxes(data),
            wsClient => wsClient.SetExchangeMailboxes(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeMailbox(ExchangeMailbox data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeMailbox(data),
            wsClient => wsClient.SetExchangeMailbox(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeMailboxStatistics(ExchangeMailboxStatistics data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeMailboxStatistics(data),
            wsClient => wsClient.SetExchangeMailboxStatistics(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeMailboxMAPIConnectivity(ExchangeMailboxMAPIConnectivity data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeMailboxMAPIConnectivity(data),
            wsClient => wsClient.SetExchangeMailboxMAPIConnectivity(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeActiveQueues(ExchangeQueues data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeActiveQueues(data),
            wsClient => wsClient.SetExchangeActiveQueues(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeQueue(ExchangeQueue data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeQueue(data),
            wsClient => wsClient.SetExchangeQueue(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeServerHealth(ExchangeServerHealth data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeServerHealth(data),
            wsClient => wsClient.SetExchangeServerHealth(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeMailboxProtocols(ExchangeMailboxProtocols data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeMailboxProtocols(data),
            wsClient => wsClient.SetExchangeMailboxProtocols(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeDatabases(ExchangeDatabases data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeDatabases(data),
            wsClient => wsClient.SetExchangeDatabases(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeDatabase(ExchangeDatabase data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeDatabase(data),
            wsClient => wsClient.SetExchangeDatabase(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeReplicationHealthTestResults(ExchangeReplicationTestResults data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeReplicationHealthTestResults(data),
            wsClient => wsClient.SetExchangeReplicationHealthTestResults(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeServerTransportLimits(ExchangeServerTransportLimits data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeServerTransportLimits(data),
            wsClient => wsClient.SetExchangeServerTransportLimits(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeReceiveConnectors(ExchangeReceiveConnectors data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeReceiveConnectors(data),
            wsClient => wsClient.SetExchangeReceiveConnectors(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeReceiveConnector(ExchangeReceiveConnector data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeReceiveConnector(data),
            wsClient => wsClient.SetExchangeReceiveConnector(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeSendConnectors(ExchangeSendConnectors data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeSendConnectors(data),
            wsClient => wsClient.SetExchangeSendConnectors(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetExchangeSendConnector(ExchangeSendConnector data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetExchangeSendConnector(data),
            wsClient => wsClient.SetExchangeSendConnector(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAllPerformanceCounterCategories(PerformanceCounterCategories data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAllPerformanceCounterCategories(data),
            wsClient => wsClient.SetAllPerformanceCounterCategories( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetPerformanceCounterInstances(String category, PerformanceCounterInstances data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPerformanceCounterInstances(category, data),
            wsClient => wsClient.SetPerformanceCounterInstances( _localSettings.ComputerIdentifier, category, data )
        );
    }

    public void SetPerformanceCounters(string category, string instance, RalleZa.Types.PerformanceCounters.PerformanceCounters data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPerformanceCounters(category, instance, data),
            wsClient => wsClient.SetPerformanceCounters(_localSettings.ComputerIdentifier, category, instance, data)
        );
    }

    public void SetPerformanceCounterCategories(CounterCategories data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPerformanceCounterCategories(data),
            wsClient => wsClient.SetPerformanceCounterCategories(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPerformanceCounterCategory(CounterCategory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPerformanceCounterCategory(data),
            wsClient => wsClient.SetPerformanceCounterCategory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPerformanceCounterHistory(CounterHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPerformanceCounterHistory(data),
            wsClient => wsClient.SetPerformanceCounterHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetInstalledApplications(InstalledApplications data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetInstalledApplications(data),
            wsClient => wsClient.SetInstalledApplications(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetInstalledApplicationDetails(InstalledApplicationDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetInstalledApplicationDetails(data),
            wsClient => wsClient.SetInstalledApplicationDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVirtualServer(VirtualServer data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVirtualServer(data),
            wsClient => wsClient.SetVirtualServer(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Realtime with no backup step. The caller waits for the websocket or server send, and an
    /// exception from the server path propagates to the caller.
    /// </summary>
    public void SendAgentData(DataPacketDto data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SendAgentData(data),
            wsClient => wsClient.SendAgentData(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVirtualMachineDetails(VirtualMachineDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVirtualMachineDetails(data),
            wsClient => wsClient.SetVirtualMachineDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVirtualMachineReplicationStatuses(VirtualMachineReplicationStatuses data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVirtualMachineReplicationStatuses(data),
            wsClient => wsClient.SetVirtualMachineReplicationStatuses(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPrinters(Printers data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPrinters(data),
            wsClient => wsClient.SetPrinters(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPrinterDetails(PrinterDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPrinterDetails(data),
            wsClient => wsClient.SetPrinterDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetScreens(Screens data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetScreens(data),
            wsClient => wsClient.SetScreens(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetScreenDetails(ScreenDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetScreenDetails(data),
            wsClient => wsClient.SetScreenDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWebcamDetails(WebcamDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWebcamDetails(data),
            wsClient => wsClient.SetWebcamDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareTopology(VMwareTopology data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareTopology(data),
            wsClient => wsClient.SetVMwareTopology(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareDatacenterDetails(VMwareDatacenterDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareDatacenterDetails(data),
            wsClient => wsClient.SetVMwareDatacenterDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareClusterDetails(VMwareClusterDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareClusterDetails(data),
            wsClient => wsClient.SetVMwareClusterDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareHostDetails(VMwareHostDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareHostDetails(data),
            wsClient => wsClient.SetVMwareHostDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareVirtualMachineDetails(VMwareVirtualMachineDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareVirtualMachineDetails(data),
            wsClient => wsClient.SetVMwareVirtualMachineDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareVirtualMachineSnapshots(VMwareVirtualMachineSnapshots data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareVirtualMachineSnapshots(data),
            wsClient => wsClient.SetVMwareVirtualMachineSnapshots(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareVirtualMachineSnapshotDetails(VMwareVirtualMachineSnapshot data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareVirtualMachineSnapshotDetails(data),
            wsClient => wsClient.SetVMwareVirtualMachineSnapshotDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareEvents(VMwareEvents data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareEvents(data),
            wsClient => wsClient.SetVMwareEvents(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareAlarms(VMwareAlarms data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareAlarms(data),
            wsClient => wsClient.SetVMwareAlarms(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetVMwareSearchResult(VMwareSearchResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetVMwareSearchResult(data),
            wsClient => wsClient.SetVMwareSearchResult(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetXenServerHosts(XenServerHosts data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetXenServerHosts(data),
            wsClient => wsClient.SetXenServerHosts(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetXenServerVMs(XenServerVMs data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetXenServerVMs(data),
            wsClient => wsClient.SetXenServerVMs(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetXenServerHostDetails(XenServerHostDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetXenServerHostDetails(data),
            wsClient => wsClient.SetXenServerHostDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetXenServerVMDetails( XenServerVMDetails data )
    {
        SetupAction(
            () => _webSocketRequestManager.SetXenServerVMDetails( data ),
            wsClient => wsClient.SetXenServerVMDetails( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetXenServerVMSnapshots(XenServerVMSnapshots data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetXenServerVMSnapshots(data),
            wsClient => wsClient.SetXenServerVMSnapshots(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAzureSubscriptions(AzureSubscriptions data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAzureSubscriptions(data),
            wsClient => wsClient.SetAzureSubscriptions(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAzureSubscriptionOverview(AzureSubscriptionOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAzureSubscriptionOverview(data),
            wsClient => wsClient.SetAzureSubscriptionOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAzureSubscriptionDetails(AzureSubscriptionDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAzureSubscriptionDetails(data),
            wsClient => wsClient.SetAzureSubscriptionDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAzureVirtualMachinesInstances(AzureVirtualMachineInstances data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAzureVirtualMachinesInstances(data),
            wsClient => wsClient.SetAzureVirtualMachinesInstances(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAzureVirtualMachineInstanceDetails(AzureVirtualMachineInstanceDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAzureVirtualMachineInstanceDetails(data),
            wsClient => wsClient.SetAzureVirtualMachineInstanceDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonRegions(AmazonRegions data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonRegions(data),
            wsClient => wsClient.SetAmazonRegions(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonOverview(AmazonOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonOverview(data),
            wsClient => wsClient.SetAmazonOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonVirtualMachinesInstances(AmazonVirtualMachineInstances data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonVirtualMachinesInstances(data),
            wsClient => wsClient.SetAmazonVirtualMachinesInstances(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonVirtualMachineInstanceDetails(AmazonVirtualMachineInstanceDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonVirtualMachineInstanceDetails(data),
            wsClient => wsClient.SetAmazonVirtualMachineInstanceDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonAlarms(AmazonAlarms data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonAlarms(data),
            wsClient => wsClient.SetAmazonAlarms(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAmazonAlarmDetails(AmazonAlarmDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAmazonAlarmDetails(data),
            wsClient => wsClient.SetAmazonAlarmDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSNMPAgents(SNMPAgents data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSNMPAgents(data),
            wsClient => wsClient.SetSNMPAgents(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSNMPAgentVariables(string agent, SNMPAgentVariables data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSNMPAgentVariables(agent, data),
            wsClient => wsClient.SetSNMPAgentVariables(agent, data)
        );
    }

    public void SetSNMPNotificationVariables(string notificationID, SNMPAgentVariables data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSNMPNotificationVariables(notificationID, data),
            wsClient => wsClient.SetSNMPNotificationVariables(notificationID, data)
        );
    }

    public void SetSecurity(Security data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSecurity(data),
            wsClient => wsClient.SetSecurity(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWindowsBackupOverview(WinBackupOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWindowsBackupOverview(data),
            wsClient => wsClient.SetWindowsBackupOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWindowsBackupJobs(WinBackupJobs data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWindowsBackupJobs(data),
            wsClient => wsClient.SetWindowsBackupJobs(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAssets(Assets data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAssets(data),
            wsClient => wsClient.SetAssets(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerInfo(DbServer data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerInfo(data),
            wsClient => wsClient.SetSqlServerInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerDatabases(DbDatabases data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerDatabases(data),
            wsClient => wsClient.SetSqlServerDatabases(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerDatabaseTables(DbTables data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerDatabaseTables(data),
            wsClient => wsClient.SetSqlServerDatabaseTables(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerLog(SqlServerLogsData data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerLog(data),
            wsClient => wsClient.SetSqlServerLog(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerQueryResult(SqlQueryResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerQueryResult(data),
            wsClient => wsClient.SetSqlServerQueryResult(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerAgentInfo(SqlServerAgent data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerAgentInfo(data),
            wsClient => wsClient.SetSqlServerAgentInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerAgentJobInfo(SqlServerAgentJobInfo data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerAgentJobInfo(data),
            wsClient => wsClient.SetSqlServerAgentJobInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerAgentLog(SqlServerAgentLogsData data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerAgentLog(data),
            wsClient => wsClient.SetSqlServerAgentLog(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerAgentJobHistoryInfo(SqlServerAgentJobsHistoryData data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerAgentJobHistoryInfo(data),
            wsClient => wsClient.SetSqlServerAgentJobHistoryInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSqlServerQueryBookmarks(SqlQueryBookmarks data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSqlServerQueryBookmarks(data),
            wsClient => wsClient.SetSqlServerQueryBookmarks(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Goes through the realtime path like the other statistics and status calls, so the values are
    /// sent before this returns rather than queued.
    /// </summary>
    public void SetComputerStatistics(ComputerStatistics data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetComputerStatistics(data),
            wsClient => wsClient.SetComputerStatistics(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetComputerReportStatistics(ReportStatistics data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetComputerReportStatistics(data),
            wsClient => wsClient.SetComputerReportStatistics(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Queued like other setters, but with a backup step. If the websocket path is unavailable or
    /// fails, the Send result decides whether the server connection is still used.
    /// </summary>
    public void SetUserChats(UserChats data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetUserChats(data),
            wsClient => wsClient.SetUserChats(_localSettings.ComputerIdentifier, data),
            () => Send(Command.SetUserChats, new ComputerDataWrapper<RalleZa.Types.UserChats>() { Identifier = _localSettings.ComputerIdentifier, Data = data }, out _)
        );
    }

    /// <summary>
    /// The server method is named SetUserChatDetails, while the websocket and backup Send use
    /// SetUserChat. All three receive the same details.
    /// </summary>
    public void SetUserChat(UserChatDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetUserChat(data),
            wsClient => wsClient.SetUserChatDetails(_localSettings.ComputerIdentifier, data),
            () => Send(Command.SetUserChat, new ComputerDataWrapper<RalleZa.Types.UserChatDetails>() { Identifier = _localSettings.ComputerIdentifier, Data = data }, out _)
        );
    }

    public void SetPingResponses(PingResponseResults data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPingResponses(data),
            wsClient => wsClient.SetPingResponses(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPingResponseHistory(PingResponseResultHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPingResponseHistory(data),
            wsClient => wsClient.SetPingResponseHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSSLCertificates(SSLCertificates data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSSLCertificates(data),
            wsClient => wsClient.SetSSLCertificates(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetUrls(WebUrls data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetUrls(data),
            wsClient => wsClient.SetUrls(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetUrlResponseHistory(WebUrlResponseHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetUrlResponseHistory(data),
            wsClient => wsClient.SetUrlResponseHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetRDAgents(RDAgents data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetRDAgents(data),
            wsClient => wsClient.SetRDAgents(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// Scores go through the realtime path, so the caller blocks until one of the two paths has
    /// sent them or thrown.
    /// </summary>
    public void SetRDScores(RDScore[] data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetRDScores(data),
            wsClient => wsClient.SetRDScores(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetPluginPageDetails(string uniqueID, int numberOfParts, PluginPage data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetPluginPageDetails(uniqueID, numberOfParts, data),
            wsClient => wsClient.SetPluginPageDetails(_localSettings.ComputerIdentifier, uniqueID, numberOfParts, data)
        );
    }

    /// <summary>
    /// SetupAction queues each call as a separate task. Acknowledgments therefore have no
    /// guaranteed order relative to other queued sends.
    /// </summary>
    public void AcknowledgeCommandRequest(int data)
    {
        SetupAction(
            () => _webSocketRequestManager.AcknowledgeCommandRequest(data),
            wsClient => wsClient.AcknowledgeCommandRequest(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMOverview(SCOMOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMOverview(data),
            wsClient => wsClient.SetSCOMOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMAlerts(SCOMAlerts data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMAlerts(data),
            wsClient => wsClient.SetSCOMAlerts(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMSearchResults(SCOMSearchResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMSearchResults(data),
            wsClient => wsClient.SetSCOMSearchResults(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMMonitoredObjectDetails(SCOMMonitoredObjectDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMMonitoredObjectDetails(data),
            wsClient => wsClient.SetSCOMMonitoredObjectDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMFavorites(SCOMFavorites data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMFavorites(data),
            wsClient => wsClient.SetSCOMFavorites(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMMonitoredObjectTasks(SCOMMonitoredObjectTasks data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMMonitoredObjectTasks(data),
            wsClient => wsClient.SetSCOMMonitoredObjectTasks(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMMonitoredObjectTaskDetails(SCOMMonitoredObjectTaskDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMMonitoredObjectTaskDetails(data),
            wsClient => wsClient.SetSCOMMonitoredObjectTaskDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMMonitoredObjectTaskResults(SCOMMonitoredObjectTaskResults data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMMonitoredObjectTaskResults(data),
            wsClient => wsClient.SetSCOMMonitoredObjectTaskResults(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMMonitoredObjectTaskResultDetails(data),
            wsClient => wsClient.SetSCOMMonitoredObjectTaskResultDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetSCOMLatestMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetSCOMLatestMonitoredObjectTaskResultDetails(data),
            wsClient => wsClient.SetSCOMLatestMonitoredObjectTaskResultDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERAOverview(ERAOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERAOverview(data),
            wsClient => wsClient.SetERAOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERALicenseInfo(ERALicenseInfo data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERALicenseInfo(data),
            wsClient => wsClient.SetERALicenseInfo(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERAClients(ERAClients data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERAClients(data),
            wsClient => wsClient.SetERAClients(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERAClientDetails(ERAClientDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERAClientDetails(data),
            wsClient => wsClient.SetERAClientDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERAClientScans(ERAClientScans data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERAClientScans(data),
            wsClient => wsClient.SetERAClientScans(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetERAClientScanDetails(ERAClientScanDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetERAClientScanDetails(data),
            wsClient => wsClient.SetERAClientScanDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetStorageCraftOverview(StorageCraftOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetStorageCraftOverview(data),
            wsClient => wsClient.SetStorageCraftOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetStorageCraftBackupJobs(StorageCraftBackupJobs data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetStorageCraftBackupJobs(data),
            wsClient => wsClient.SetStorageCraftBackupJobs(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetStorageCraftBackupJobDetails(StorageCraftBackupJobDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetStorageCraftBackupJobDetails(data),
            wsClient => wsClient.SetStorageCraftBackupJobDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetStorageCraftBackupHistory(StorageCraftBackupHistory data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetStorageCraftBackupHistory(data),
            wsClient => wsClient.SetStorageCraftBackupHistory(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetStorageCraftLicense(StorageCraftLicense data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetStorageCraftLicense(data),
            wsClient => wsClient.SetStorageCraftLicense(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSOverview(WSUSOverview data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSOverview(data),
            wsClient => wsClient.SetWSUSOverview(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSSynchronizationInfo( WSUSSynchronizationInfo data )
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSynchronizationInfo( data ),
            wsClient => wsClient.SetWSUSSynchronizationInfo( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetWSUSSynchronizationHistoryItems( WSUSSynchronizationHistoryItems data )
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSynchronizationHistoryItems( data ),
            wsClient => wsClient.SetWSUSSynchronizationHistoryItems( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetWSUSSynchronizationHistoryItemDetails(WSUSSynchronizationHistoryItemDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSynchronizationHistoryItemDetails(data),
            wsClient => wsClient.SetWSUSSynchronizationHistoryItemDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSComputers(WSUSComputers data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSComputers(data),
            wsClient => wsClient.SetWSUSComputers(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSSearchComputersResult(WSUSSearchComputersResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSearchComputersResult(data),
            wsClient => wsClient.SetWSUSSearchComputersResult(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSComputerDetails(WSUSComputerDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSComputerDetails(data),
            wsClient => wsClient.SetWSUSComputerDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSUpdates(WSUSUpdates data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSUpdates( data ),
            wsClient => wsClient.SetWSUSUpdates( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetWSUSSearchUpdatesResult(WSUSSearchUpdatesResult data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSearchUpdatesResult(data),
            wsClient => wsClient.SetWSUSSearchUpdatesResult(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSUpdateDetails(WSUSUpdateDetails data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSUpdateDetails(data),
            wsClient => wsClient.SetWSUSUpdateDetails(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetWSUSComputerGroups(WSUSComputerGroups data)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSComputerGroups(data),
            wsClient => wsClient.SetWSUSComputerGroups(_localSettings.ComputerIdentifier, data)
        );
    }

// automation
    public void SetAutomationRunningTasks(AutomationRunningTasks data)
    {
        // Running-task and ad hoc execution lists use the realtime path. The ad hoc execution
        // result below is queued instead.
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetAutomationRunningTasks(data),
            wsClient => wsClient.SetAutomationRunningTasks(_localSettings.ComputerIdentifier, data)
        );
    }

    public void SetAutomationAdHocExecutions(AutomationAdHocExecutions data)
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetAutomationAdHocExecutions(data),
            wsClient => wsClient.SetAutomationAdHocExecutions(_localSettings.ComputerIdentifier, data)
        );
    }

    /// <summary>
    /// resultSize is forwarded unchanged to both paths alongside the result.
    /// </summary>
    public void SetAutomationAdHocExecutionResult(AutomationAdHocExecutionResult result, int resultSize)
    {
        SetupAction(
            () => _webSocketRequestManager.SetAutomationAdHocExecutionResult(result, resultSize),
            wsClient => wsClient.SetAutomationAdHocExecutionResult(_localSettings.ComputerIdentifier, result, resultSize)
        );
    }

// Discovery Probe
    public void SetDiscoveryProbeStatusDetails( DiscoveryProbeStatusDetails data )
    {
        // Probe status and details are sent on the caller's thread, like the network monitoring
        // status calls further down.
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetDiscoveryProbeStatusDetails( data ),
            wsClient => wsClient.SetDiscoveryProbeStatusDetails( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetDiscoveryProbeStatus( DiscoveryProbeStatus data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetDiscoveryProbeStatus( data ),
            wsClient => wsClient.SetDiscoveryProbeStatus( _localSettings.ComputerIdentifier, data )
        );
    }

    /// <summary>
    /// The websocket method is SendDiscoveryProbeSettings, while the server method is
    /// SetDiscoveryProbeSettings. This call is queued rather than realtime.
    /// </summary>
    public void SendDiscoveryProbeSettings( DiscoveryProbeSettings data )
    {
        SetupAction(
            () => _webSocketRequestManager.SendDiscoveryProbeSettings( data ),
            wsClient => wsClient.SetDiscoveryProbeSettings( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetTrackableCommandOutcome( TrackableCommandOutcome data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetTrackableCommandOutcome( data ),
            wsClient => wsClient.SetTrackableCommandOutcome( _localSettings.ComputerIdentifier, data )
        );
    }

    // network monitoring
    public void SetNetworkDeviceDetails( string deviceMonitoringId, NetworkDeviceDetails data )
    {
        // The server call keys the device by deviceMonitoringId rather than by the computer
        // identifier.
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetNetworkDeviceDetails( deviceMonitoringId, data ),
            wsClient => wsClient.SetNetworkDeviceDetails( deviceMonitoringId, data )
        );
    }

    public void SetNetworkMonitoringProbeStatus( NetworkMonitoringProbeStatus data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetNetworkMonitoringProbeStatus( data ),
            wsClient => wsClient.SetNetworkMonitoringProbeStatus( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetNetworkMonitoringProbeStatusDetails( NetworkMonitoringProbeStatusDetails data )
    {
        // Neither path receives the computer identifier here.
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetNetworkMonitoringProbeStatusDetails( data ),
            wsClient => wsClient.SetNetworkMonitoringProbeStatusDetails( data )
        );
    }

    /// <summary>
    /// The backup Send wraps terminalID as the Identifier, not the computer identifier, matching
    /// what the server call receives.
    /// </summary>
    public void SetTerminalStatus( string terminalID, TerminalStatus terminalStatus )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetTerminalStatus( terminalID, terminalStatus ),
            wsClient => wsClient.SetTerminalStatus( terminalID, terminalStatus ),
            () => Send(
                Command.SetTerminalStatus,
                new ComputerDataWrapper<TerminalStatus>
                {
                    Identifier = terminalID,
                    Data = terminalStatus
                },
                out _
            )
        );
    }

    /// <summary>
    /// System fields are queued, so the caller is not delayed by the send.
    /// </summary>
    public void SetSystemFields( SystemFieldsResponse data )
    {
        SetupAction(
            () => _webSocketRequestManager.SetSystemFields( data ),
            wsClient => wsClient.SetSystemFields( _localSettings.ComputerIdentifier, data )
        );
    }

    /// <summary>
    /// The server call takes only the event request, with no computer identifier.
    /// </summary>
    public void ReportRemoteControlEvent( ReportEventRequest data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.ReportRemoteControlEvent( data ),
            wsClient => wsClient.ReportRemoteControlEvent( data )
        );
    }

    /// <summary>
    /// Realtime, with the computer identifier added only on the server path. The same shape is used
    /// by the endpoint backup agent status method further down.
    /// </summary>
    public void SetInstallObveniaBackupAgentTaskStatus( RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetInstallObveniaBackupAgentTaskStatus( data ),
            wsClient => wsClient.SetInstallObveniaBackupAgentTaskStatus( _localSettings.ComputerIdentifier, data )
        );
    }

    public void ReportDiscoveredBcdrDevices( DiscoveredBcdrDeviceInfo[] data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.ReportDiscoveredBcdrDevices( data ),
            wsClient => wsClient.ReportDiscoveredBcdrDevices( data )
        );
    }

    /// <summary>
    /// Neither path adds the computer identifier; the configuration model is sent as given.
    /// </summary>
    public void SendComputerConfigurations( ComputerConfigurationModel data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SendComputerConfigurations( data ),
            wsClient => wsClient.SendComputerConfigurations( data )
        );
    }

    public void SetFileTransferScores( RDScore[] data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetFileTransferScores( data ),
            wsClient => wsClient.SetFileTransferScores( data )
        );
    }

    public void ReportFileTransferEvent( FileTransferEvent data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.ReportFileTransferEvent( data ),
            wsClient => wsClient.ReportFileTransferEvent( data )
        );
    }

    /// <summary>
    /// Only the server path adds the computer identifier in front of the discovered agent data.
    /// </summary>
    public void ReportDiscoveredObveniaEdrAgents( ObveniaEdrAgentDataDto data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.ReportDiscoveredObveniaEdrAgents( data ),
            wsClient => wsClient.ReportDiscoveredObveniaEdrAgents( _localSettings.ComputerIdentifier, data )
        );
    }

    public void SetInstallObveniaEndpointBackupAgentTaskStatus( RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus data )
    {
        RealtimeSetupAction(
            () => _webSocketRequestManager.SetInstallObveniaEndpointBackupAgentTaskStatus( data ),
            wsClient => wsClient.SetInstallObveniaEndpointBackupAgentTaskStatus( _localSettings.ComputerIdentifier, data )
        );
    }

    /// <summary>
    /// Starts the websocket manager if one was built. With no relay URL, or after a failed setup,
    /// the field is null and this does nothing. Errors from starting are logged, not thrown.
    /// </summary>
    public void Start()
    {
        lock (_lock)
        {
            try
            {
                _webSocketRequestManager?.Start();
            }
            catch (Exception ex)
            {
                Err(ex);
            }
        }
    }

    /// <summary>
    /// After this returns, _webSocketRequestManager is null, so every send goes to the backup or
    /// server path until Restart builds a new manager.
    /// </summary>
    public void Stop()
    {
        lock (_lock)
        {
            StopSharedWebSocketClient();
        }
    }

    /// <summary>
    /// Stops the share web socket client from being used and attempts to recreate a new one again.
    /// </summary>
    public void Restart()
    {
        // Holding _lock across stop, setup and start means a concurrent Start or Stop cannot run
        // between these steps. Setup may leave the field null (no relay URL, or an exception while
        // building), in which case nothing is started. Unlike Start, an exception from
        // RequestManager.Start propagates to the caller.
        lock (_lock)
        {
            StopSharedWebSocketClient();
            SetupSharedWebSocketClient();
            var RequestManager = _webSocketRequestManager;
            if (RequestManager == null) return;

            RequestManager.Start();
        }
    }

    /// <summary>
    /// Does the same as Start but without taking _lock, so it can run while Stop or Restart is
    /// replacing the manager.
    /// </summary>
    private void ReconnectMiddleWS()
    {
        try
        {
            _webSocketRequestManager?.Start();
        }
        catch (Exception ex)
        {
            Err(ex);
        }
    }

    /// <summary>
    /// Value-returning form of RealtimeSetupAction with no backup step. When the websocket manager
    /// reports connected, the first delegate's result is returned. NotImplementedException and
    /// NotSupportedException fall through silently, and other exceptions are logged and also fall
    /// through. After that, a new ServerConnection is opened, used for actionFunc and disposed, and
    /// exceptions from it reach the caller.
    /// </summary>
    private T SetupActionRequestResult<T>(Func<T> fallbackAction, Func<ServerConnection, T> actionFunc, ConnectionRequestor? requestor, bool? webSocketClientSecurity)
    {
        try
        {
            // A null manager counts as disconnected, because the null-conditional yields null and
            // ?? turns it into false.
            if (_webSocketRequestManager?.IsConnected ?? false)
            {
                return fallbackAction();
            }
        }
        catch (NotImplementedException)
        { }
        catch (NotSupportedException)
        { }
        catch (ThreadAbortException ex)
        {
            // On .NET Framework the runtime raises a ThreadAbortException again at the end of this
            // catch block unless the abort is reset. The log line is therefore the last thing done
            // here.
            var methodName = GetAbortingMethodName(ex);
            Log("ThreadAbortException. Trying to abort inside method " + methodName + StringResolver.GetString(-3837929));
        }
        catch (Exception ex)
        {
            Log("(Exception) SetupAction(fallbackAction) -> ", ex);
        }

        // Security comes from the caller when given, otherwise from the runtime settings. The
        // using disposes the connection after actionFunc returns or throws.
        using (var client = NewClient(webSocketClientSecurity ?? _localSettings.Secure, requestor)) return actionFunc(client);
    }

    /// <summary>
    /// Core send path, run on the calling thread. It tries the websocket manager if connected, then
    /// backupFallback if supplied (stopping when it returns true), then a new ServerConnection.
    /// Example: the socket is connected but the call throws NotSupportedException and no backup is
    /// given, so the data goes through the server connection. An exception from the backup or
    /// server step propagates to the caller.
    /// </summary>
    private void RealtimeSetupAction(Action fallbackAction, Action<ServerConnection> actionFunc, Func<bool> backupFallback = null, ConnectionRequestor? requestor = null, bool? webSocketClientSecurity = null)
    {
        try
        {
            if (_webSocketRequestManager?.IsConnected ?? false)
            {
                fallbackAction();
                return;
            }
        }
        catch (NotImplementedException)
        { }
        catch (NotSupportedException)
        { }
        catch (ThreadAbortException ex)
        {
            var methodName = GetAbortingMethodName(ex);
            Log("ThreadAbortException. Trying to abort inside method " + methodName + StringResolver.GetString(-3837929));
        }
        catch (Exception ex)
        {
            Log("(Exception) SetupAction(fallbackAction) -> ", ex);
        }

        // Reached when the socket is missing, disconnected, or its call threw. A backup that
        // returns false or is null leads on to the server connection.
        if (backupFallback != null && backupFallback()) return;

        using (var client = NewClient(webSocketClientSecurity ?? _localSettings.Secure, requestor)) actionFunc(client);
    }

    /// <summary>
    /// Queues SetupActionNoFallback on the thread pool and returns at once. Any failure, including
    /// one while scheduling the task, is only logged through MonitorService.
    /// </summary>
    private void QueueSetupActionNoFallback(Action<ServerConnection> actionFunc, ConnectionRequestor? requestor = null, bool? webSocketClientSecurity = null)
    {
        try
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    SetupActionNoFallback(actionFunc, requestor, webSocketClientSecurity);
                }
                catch (Exception ex)
                {
                    MonitorService.LogException(ex);
                }
            });
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
    }

    /// <summary>
    /// Server-only. Nothing is caught here, so errors go to the direct caller or to the queued
    /// task's catch.
    /// </summary>
    private void SetupActionNoFallback(Action<ServerConnection> actionFunc, ConnectionRequestor? requestor = null, bool? webSocketClientSecurity = null)
    {
        using (var client = NewClient(webSocketClientSecurity ?? _localSettings.Secure, requestor)) actionFunc(client);
    }

    /// <summary>
    /// Fire-and-forget wrapper around RealtimeSetupAction. Each call becomes its own task, so
    /// queued sends have no fixed order among themselves, and errors are only logged.
    /// </summary>
    private void SetupAction(Action fallbackAction, Action<ServerConnection> actionFunc, Func<bool> backupFallback = null, ConnectionRequestor? requestor = null, bool? webSocketClientSecurity = null)
    {
        try
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    RealtimeSetupAction(fallbackAction, actionFunc, backupFallback, requestor, webSocketClientSecurity);
                }
                catch (Exception ex)
                {
                    MonitorService.LogException(ex);
                }
            });
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
    }

    /// <summary>
    /// All server-side paths get their connection here, passing the chosen security flag, the
    /// optional requestor and the runtime settings.
    /// </summary>
    private ServerConnection NewClient(bool secure, ConnectionRequestor? requestor)
    {
        return ServerConnection.GetInstance(secure, requestor, _localSettings);
    }

    /// <summary>
    /// Requires token authentication. Otherwise it throws, which SetupSharedWebSocketClient catches
    /// and logs, leaving no websocket manager. The four headers carry the token behind a resolved
    /// prefix, the computer identifier, the server from the decoded token, and a shared constant,
    /// under names from StringResolver.
    /// </summary>
    private Dictionary<string, string> SetupHeaders()
    {
        if (!_localSettings.UseAuthenticationToken)
        {
            throw new System.Exception("Agent is configured to use web sockets, but it isn't using authentication token");
        }

        AgentGroupJWT groupInfo = _localSettings.DecodedToken;
        return new Dictionary<string, string>()
        {
            { StringResolver.GetString(-3837706), StringResolver.GetString(-3837734) + groupInfo.JWT },
            { StringResolver.GetString(-3837740), _localSettings.ComputerIdentifier },
            { StringResolver.GetString(-3837133), groupInfo.Server },
            { StringResolver.GetString(-3837149), StringConstants.SharedValue }
        };
    }

    /// <summary>
    /// Leaves _webSocketRequestManager null when the relay URL is missing or any step throws, and
    /// every sending method then uses the server path.
    /// </summary>
    private void SetupSharedWebSocketClient()
    {
        // Skip this call if the agent isn't configured to use web sockets
        if (_localSettings.AgentCommunicationData?.RelayUrl == null) return;

        try
        {
            // Tears down any previous manager first, so its event handlers are detached before a
            // replacement exists.
            StopSharedWebSocketClient();
            var Headers = SetupHeaders();
            // The URL is the relay URL from the settings placed between two resolved strings.
            string url = StringResolver.GetString(-3837154) + _localSettings.AgentCommunicationData.RelayUrl + StringResolver.GetString(-3837175);
            var Client = new WebSocketClient(url, Headers, _localSettings, _cancellation);
            var Trace = new TraceWriter();
            var RequestManager = new WebSocketRequestManager(Client, _services, Trace, _cancellation);
            // Handlers are attached before the manager is published in the field, so once other
            // code can reach it, it already forwards requests and status changes here.
            RequestManager.OnRequestReceived += OnRequestReceived;
            RequestManager.OnConnectionStatusChange += OnConnectionStatusChange;
            // Assigned last, so a failure in any earlier step leaves the field null rather than
            // pointing at a half-built manager.
            _webSocketRequestManager = RequestManager;
        }
        catch (Exception e)
        {
            Log("Exception in " + nameof(SetupSharedWebSocketClient), e);
        }
    }

    /// <summary>
    /// Each teardown step has its own try, so a failure while unsubscribing or stopping does not
    /// prevent disposal. The field is cleared in every case.
    /// </summary>
    private void StopSharedWebSocketClient()
    {
        if (_webSocketRequestManager == null) return;

        try
        {
            _webSocketRequestManager.OnRequestReceived -= OnRequestReceived;
            _webSocketRequestManager.OnConnectionStatusChange -= OnConnectionStatusChange;
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }

        try
        {
            _webSocketRequestManager.Stop();
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }

        try
        {
            _webSocketRequestManager.Dispose();
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
        _webSocketRequestManager = null;
    }

    /// <summary>
    /// Bridges requests from either socket client to the registered handlers. The early null check
    /// avoids starting a task when no one listens. The task reads _requestReceived again because
    /// handlers may change before it runs. If one handler throws, later handlers in the list are
    /// not called for that request, and the error is logged.
    /// </summary>
    private void OnRequestReceived(Request request)
    {
        if (_requestReceived == null) return;

        try
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    _requestReceived?.Invoke(request);
                }
                catch (Exception ex)
                {
                    Log("Exception dispatching request ", ex);
                }
            });
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
    }

    /// <summary>
    /// Event handler from WebSocketRequestManager that updates the static secure flag, so any
    /// instance's manager changes the value every subscriber sees. The unlocked check skips the
    /// lock when nothing changed. Under the lock the before and after values are compared, and
    /// subscribers run on this thread while the lock is held.
    /// </summary>
    private void OnConnectionStatusChange( bool isConnected )
    {
        if (s_IsConnectedToRelaySecure == isConnected) return;
        lock (s_MiddleWSTypeChangedLock)
        {
            var Original = GetWebSocketType();
            s_IsConnectedToRelaySecure = isConnected;
            var Actual = GetWebSocketType();
            if (Actual != Original)
                OnWebSocketTypeChanged?.Invoke(Actual);
        }
    }

    /// <summary>
    /// Same sequence for the unsecure flag. Example: with the secure flag already true, setting
    /// this one moves the value from RelaySecure to RelayUnsecure | RelaySecure, and subscribers
    /// receive that combined value.
    /// </summary>
    private void UpdateConnectedUnsecureState( bool isConnected )
    {
        if (s_IsConnectedToRelayUnsecure == isConnected) return;
        lock (s_MiddleWSTypeChangedLock)
        {
            var Original = GetWebSocketType();
            s_IsConnectedToRelayUnsecure = isConnected;
            var Actual = GetWebSocketType();
            if (Actual != Original)
                OnWebSocketTypeChanged?.Invoke(Actual);
        }
    }

    /// <summary>
    /// Returns the name of the first frame, in the trace's order, whose declaring type name equals
    /// a resolved string. It returns "&lt;unknown method&gt;" when nothing matches or the trace has
    /// no frames. The result is only used in the log message after a thread abort.
    /// </summary>
    private static string GetAbortingMethodName(ThreadAbortException ex)
    {
        var stackTrace = new System.Diagnostics.StackTrace(ex, true);
        var frames = stackTrace.GetFrames();
        string Result = "<unknown method>";
        if (frames != null && frames.Length > 0)
        {
            foreach (var callingMethod in from frame in frames
                                          let callingMethod = frame.GetMethod()
                                          where callingMethod?.DeclaringType?.Name == StringResolver.GetString(-3837096)
                                          select callingMethod)
            {
                Result = callingMethod.Name;
                break;
            }
        }

        return Result;
    }

    /// <summary>
    /// Thin wrappers over MonitorService logging, used throughout the class.
    /// </summary>
    private void Err(Exception ex)
    {
        MonitorService.LogException(ex);
    }

    private void Log(string msg, Exception ex = null)
    {
        MonitorService.LogMessageWithException(msg, ex);
    }

    /// <summary>
    /// Returns null when there is no decoded token, or when WebsocketsV1 is not reported as
    /// supported; a missing service instance or feature set counts as unsupported. A client in the
    /// Connecting or Open state is returned as is.
    /// </summary>
    private AgentWebSocketClient GetOrCreateAgentWebSocketClient()
    {
        if (_localSettings.DecodedToken == null) return null;

        bool? WebsocketsV1 = MonitorService.GetInstance()?.SupportedFeatures?.WebsocketsV1;
        if (!WebsocketsV1.GetValueOrDefault()) return null;

        if (s_WS != null && (s_WS.GetState() == WebSocket4Net.WebSocketState.Connecting || s_WS.GetState() == WebSocket4Net.WebSocketState.Open))
        {
            return s_WS;
        }

        // Backoff check. With 0 retries it waits 2 minutes after the recorded setup time, and with
        // 2 retries it waits 6 minutes. No recorded time means no wait.
        if (s_WSSetupTime.HasValue && (DateTime.UtcNow - s_WSSetupTime.Value).TotalMinutes < (s_WSSetupRetries + 1) * 2)
        {
            return null;
        }

        // The first state check ran without a lock, so it is repeated inside. Two callers on this
        // instance that both found the client closed then do not both replace it.
        lock (this)
        {
            if (s_WS != null)
            {
                if (s_WS.GetState() == WebSocket4Net.WebSocketState.Connecting || s_WS.GetState() == WebSocket4Net.WebSocketState.Open)
                {
                    return s_WS;
                }

                // The removed delegate equals the one added below, because both wrap
                // OnRequestReceived on the same instance; a client created by another instance
                // keeps its handler. Dispose errors are ignored, so a broken client does not block
                // creating its replacement.
                s_WS.RemoveRequestHandler(new AgentWebSocketClient.RequestHandler(OnRequestReceived));
                try
                {
                    s_WS.Dispose();
                }
                catch
                {
                }
            }

            // The new client is returned while it may still be connecting. Later calls reuse it as
            // long as its state stays Connecting or Open.
            s_WS = new AgentWebSocketClient(_localSettings.DecodedToken);
            s_WS.AddRequestHandler(new AgentWebSocketClient.RequestHandler(OnRequestReceived));
        }
        return s_WS;
    }

    /// <summary>
    /// The ...ViaWebSocket helpers dereference _webSocketRequestManager directly, so they need a
    /// manager to exist; after Stop they throw NullReferenceException. The ...ViaServer helpers use
    /// the connection passed in and add the computer identifier.
    /// </summary>
    Request[] RegisterOnlineViaWebSocket()
    {
        return _webSocketRequestManager.RegisterOnline();
    }

    Request[] RegisterOnlineViaServer(ServerConnection client)
    {
        return client.RegisterOnline(_localSettings.ComputerIdentifier);
    }

    /// <summary>
    /// The websocket form asks for the configuration to reload, while the server form below
    /// requests the configuration by computer identifier.
    /// </summary>
    PCConfiguration GetPCConfigurationToReloadViaWebSocket()
    {
        return _webSocketRequestManager.GetPCConfigurationToReload();
    }

    PCConfiguration GetPCConfigurationViaServer(ServerConnection client)
    {
        return client.GetPCConfiguration(_localSettings.ComputerIdentifier);
    }

    Notification[] GetCurrentNotificationsViaWebSocket()
    {
        return _webSocketRequestManager.GetCurrentNotificationsForComputer();
    }

    Notification[] GetCurrentNotificationsViaServer(ServerConnection client)
    {
        return client.GetCurrentNotificationsForComputer(_localSettings.ComputerIdentifier);
    }

    OSPatchSoftwareFeed[] GetSoftwareGlobalFeedsViaWebSocket()
    {
        return _webSocketRequestManager.GetSoftwareGlobalFeeds();
    }

    OSPatchSoftwareFeed[] GetSoftwareGlobalFeedsViaServer(ServerConnection client)
    {
        return client.GetSoftwareGlobalFeeds(_localSettings.ComputerIdentifier);
    }

    /// <summary>
    /// These websocket-only queries have no server-side helper in this class.
    /// </summary>
    ServerInfo GetAccountServerInfoViaWebSocket()
    {
        return _webSocketRequestManager.GetAccountServerInfo();
    }

    ServerModulesInfo GetServerModulesInfoViaWebSocket()
    {
        return _webSocketRequestManager.GetServerModulesInfo();
    }

    AgentAddons GetAgentAddonsViaWebSocket()
    {
        return _webSocketRequestManager.GetAgentAddons();
    }

    AgentAddons GetAgentAddonsViaServer(ServerConnection client)
    {
        return client.GetAgentAddons(_localSettings.ComputerIdentifier);
    }

    ICollection<NetworkDetailsForAgent> GetNetworksByProbeViaWebSocket()
    {
        return _webSocketRequestManager.GetNetworksByProbe();
    }

    /// <summary>
    /// Relay addresses come back from the manager as a single string.
    /// </summary>
    String GetRelayAddressesViaWebSocket()
    {
        return _webSocketRequestManager.GetRelayAddresses();
    }

    AgentCommunicationData GetAgentCommunicationDataViaWebSocket()
    {
        return _webSocketRequestManager.GetAgentCommunicationData();
    }

    #endregion

    #region Fields

#pragma warning disable S1450 // Private fields only used as local variables in methods should become local variables
    /// <summary>
    /// Last hash sent by RegisterNetworkInterfacesV2. Null means nothing has been sent, hashing
    /// failed, or the last send failed, so the next call sends.
    /// </summary>
    private string _lastNetworkInterfacesHash = null;
    private readonly IRuntimeSettings _localSettings;
    private readonly IServiceConfigurationService _services;
    private readonly CancellationToken _cancellation;
    /// <summary>
    /// Current websocket manager, or null when the agent is not configured for it, setup failed, or
    /// it was stopped. It is set by SetupSharedWebSocketClient and cleared by
    /// StopSharedWebSocketClient.
    /// </summary>
    private WebSocketRequestManager _webSocketRequestManager;
#pragma warning restore S1450 // Private fields only used as local variables in methods should become local variables

    private bool _disposedValue;
    /// <summary>
    /// Multicast list of request handlers, changed only through the compare-and-swap methods and
    /// invoked on thread-pool tasks.
    /// </summary>
    private Action<Request> _requestReceived;

    #endregion
}
