using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.RemoteControl;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.RD.Event;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;

public interface IRemoteCommandSink
{
	/// <summary>
	/// The handler is passed along with the command so the sink can link the reply to that session.
	/// </summary>
	void DispatchCommand(int sessionId, string command, RemoteDesktopSessionTracker.SessionConnectedHandler handler);

	void Acknowledge(int sessionId);

	/// <summary>
	/// Binds a server to a session id; the same id is used later by DispatchCommand and
	/// Acknowledge.
	/// </summary>
	void BindServer(RalleZa.CommandHandlers.Communication.IServer server, int sessionId);
}

internal interface IVirtualizationStore
{
	string GetServerName();

	string GetStoragePath();

	/// <summary>
	/// Devices are kept per connector, so the id and the connector type together form the key.
	/// </summary>
	PersistedDevice[] LoadDevices(long connectorId, ConnectorType connectorType);

	void SaveDevices(long connectorId, ConnectorType connectorType, PersistedDevice[] devices);

	DateTime? GetLastSyncTime(long connectorId, ConnectorType connectorType);

	/// <summary>
	/// The time is nullable, so null can be stored to clear the recorded sync.
	/// </summary>
	void SetLastSyncTime(long connectorId, ConnectorType connectorType, DateTime? syncTime);

	bool HasDevices();

	bool IsConfigured();

	int GetDeviceCount();
}

internal interface IStatusMapper
{
	ObveniaInstallInfo MapStatus(TextValueHolder value);
}

public interface IHandleResolver
{
	IRegistryKey ResolveHandle(IntPtr handle);
}

internal interface ITestXenConnection
{
	Task<TestConnectionResult> TestXenConnectionAsync(RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings settings, CancellationToken cancellationToken);
}

internal interface IDeviceOperationRunner
{
	Task<bool> RunDeviceOperationAsync(long deviceId, string operation, CancellationToken cancellationToken);
}

internal interface IRequestProcessor
{
	Task ProcessRequestAsync(Request request, CancellationToken cancellationToken);
}

internal interface IFileInspector
{
	bool IsExcluded(FileSystemInfo entry);

	string ReadFileText(FileInfo file, Encoding encoding);

	string NormalizePath(string path);
}

internal interface IDiscoveredDevices
{
	IEnumerable<StringValueHolder> ListDiscoveredDevices();
}

internal interface IMobileDeviceLookup
{
	MobileDevice FindMobileDevice(string identifier);
}

internal interface IServerModuleLocator
{
	ServerModuleInfo GetModuleInfo(int moduleId);
}

public interface IBinaryFileStore
{
	bool FileExists(string path);

	byte[] ReadAllBytes(string path);

	void WriteAllBytes(string path, byte[] data);

	void DeleteFile(string path);
}

internal interface IVirtualMachineService
{
	Task<List<VirtualMachine>> ListAllVirtualMachinesAsync(CancellationToken cancellationToken);

	Task<List<VirtualMachine>> ListChildVirtualMachinesAsync(VirtualMachine parent, CancellationToken cancellationToken);

	Task<VirtualMachineDetails> GetVirtualMachineDetailsAsync(VirtualMachine virtualMachine, CancellationToken cancellationToken);

	Task<VirtualServer> GetVirtualServerAsync(string serverId, CancellationToken cancellationToken);

	Task<VirtualMachineReplicationStatuses> GetReplicationStatusAsync(VirtualMachine virtualMachine, CancellationToken cancellationToken);

	Task<bool> ExecuteVirtualMachineCommandAsync(string virtualMachineId, VirtualMachineCommand command, CancellationToken cancellationToken);

	Task<bool> ExecuteReplicationCommandAsync(string virtualMachineId, VirtualMachineReplicationCommand command, CancellationToken cancellationToken);
}

internal interface IManagedService : ICommunicationHost
{
	void Initialize();
}

internal interface IRestartRequirement
{
	bool IsRestartRequired();
}

internal interface IPolicyProvider2
{
	IVMwareDataSink GetPolicy();
}

public interface IEventReporter
{
	void EnqueueEvent(ReportEventRequest request);

	IEnumerable<ReportEventRequest> GetPendingEvents();

	void ClearEvents();
}

internal interface IOptionalFlagChecker
{
	/// <summary>
	/// The nullable result allows a third answer besides true and false, for when the flag's value
	/// cannot be determined.
	/// </summary>
	Task<bool?> CheckFlagAsync(string name, CancellationToken cancellationToken);
}

internal interface IAddon
{
	bool IsInstalled();

	AddonType GetAddonType();

	void UpdateAgentStatus(AddonAgentStatus status, bool force);

	/// <summary>
	/// Returns a status and also a message through the out parameter; defaultStatus is supplied by
	/// the caller for when no status can be read.
	/// </summary>
	AddonAgentStatus TryGetAgentStatus(out string message, AddonAgentStatus defaultStatus);

	void SetRequiredPackages(string[] packages);

	/// <summary>
	/// The result is a bool, so callers can check whether the settings were applied.
	/// </summary>
	bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context);

	void Install();

	string GetVersion();

	void ReportAgentStatus(AddonAgentStatus status, string message);

	void Uninstall();

	PersistedAddonSettings LoadSettings();
}

internal interface IEventLogWriter2
{
	void WriteEntry(Request request, DataPacketDto packet, EventLogEntryType entryType);
}

internal interface IAsyncDeviceUpdater
{
	Task UpdateDeviceAsync(long deviceId, string data, CancellationToken cancellationToken);
}

public interface IAsyncEventReporter
{
	Task ReportEventAsync(ReportEventRequest request);

	void FlushEvents();
}

public interface IPatchRuleEvaluator
{
	bool IsRuleMatch(RalleZa.Types.Addons.OSPatch.Rule rule, WindowsUpdateFilter filter);
}

internal interface IVmwareConnectionTester
{
	Task<TestConnectionResult> TestVmwareConnectionAsync(RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings settings, CancellationToken cancellationToken);
}

public interface IRemoteControlQueue
{
	void EnqueueRequest(RcRequestArguments arguments);

	void UpdateSession(string sessionId, int state, bool active);

	IEnumerable<string> ListSessionIds();

	void ClearSessions();

	/// <summary>
	/// Peek and Take both look up by session id; by their names, Take is the form that removes the
	/// entry.
	/// </summary>
	RcRequestArguments PeekRequestArguments(string sessionId);

	RcRequestArguments TakeRequestArguments(string sessionId);
}

internal interface ISessionObserver
{
	void OnSessionStarted(PolicySettings settings);

	void OnSessionEnded(PolicySettings settings);
}

internal interface IIntervalProvider
{
	TimeSpan GetInterval();
}

internal interface IDeviceStateSetter
{
	Task SetDeviceEnabledAsync(long deviceId, bool enabled, CancellationToken cancellationToken);
}

internal interface IConnectionFactory
{
	NamedOperationBase CreateConnection(bool secure);

	NamedOperationBase CreateDefaultConnection();
}

public interface ICommunicationHost
{
	void Start();

	void Stop();
}

internal interface IVmwareClientFactory
{
	IVMwareClient CreateVmwareClient(RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings settings);
}

internal interface IVmListProvider
{
	List<IProcessor> GetVirtualMachines(ActivationStatusProvider provider);

	List<IProcessor> GetUpdatedVirtualMachines(ActivationStatusProvider provider);
}

public interface ILogWriter
{
	void WriteMessage(string message);
}

internal interface IMessageTransport
{
	Task SendAsync2<T>(string address, T message, CancellationToken cancellationToken);

	Task<T> ReceiveAsync<T>(string address, object request, CancellationToken cancellationToken);
}

internal interface IAcknowledgementSink
{
	void HandleAcknowledgement(ObveniaEdrState state);
}

/// <summary>
/// Zero is Unknown, so a default or unset value never counts as either sliding or absolute.
/// </summary>
internal enum ExpirationMode
{
	Unknown = 0,
	Sliding = 1,
	Absolute = 2
}

public interface IMessageRouter
{
	void RouteMessage(ReportSettings settings, IDeviceHandle device);
}

internal interface IShutdownHandler
{
	void Shutdown();
}

/// <summary>
/// Adds a setter to the status provider that it extends.
/// </summary>
internal interface IObveniaEdrAgentStatusSetter : RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider
{
	void SetAgentEnabled(bool enabled);
}

internal interface IAsyncInitializer
{
	Task InitializeAsync(CancellationToken cancellationToken);
}

internal interface IIdentifierFormatter
{
	string FormatGuid(Guid value);

	string GetDefaultIdentifier();
}
