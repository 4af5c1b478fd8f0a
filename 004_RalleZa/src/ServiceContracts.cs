/*
 * Declares interfaces and one enum that separate services, addons and helpers from their
 * implementations. None of them holds code, so behaviour lives entirely in the implementing
 * classes. Two build on other interfaces: IManagedService adds Initialize to the Start and Stop of
 * ICommunicationHost, and IObveniaEdrAgentStatusSetter adds SetAgentEnabled to a status provider
 * interface from the configuration namespace.
 */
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

internal interface IStatusMapper
{
	ObveniaInstallInfo MapStatus(TextValueHolder value);
}

public interface IHandleResolver
{
	IRegistryKey ResolveHandle(IntPtr handle);
}

internal interface IFileInspector
{
	/// <summary>
	/// IsExcluded takes a FileSystemInfo, so it can be asked about directories as well as files.
	/// </summary>
	bool IsExcluded(FileSystemInfo entry);

	string ReadAllText(FileInfo file, Encoding encoding);

	string NormalizePath(string path);
}

internal interface IDiscoveredDevices
{
	IEnumerable<StringValueHolder> ListDiscoveredDevices();
}

public interface IBinaryFileStore
{
	bool FileExists(string path);

	byte[] ReadAllBytes(string path);

	void WriteAllBytes(string path, byte[] data);

	void DeleteFile(string path);
}

/// <summary>
/// Implementers must also supply Start and Stop, because the interface inherits ICommunicationHost.
/// </summary>
internal interface IManagedService : ICommunicationHost
{
	void Initialize();
}

internal interface IRestartRequirement
{
	bool IsRestartRequired();
}

internal interface IAddon
{
	bool IsInstalled();

	AddonType GetAddonType();

	void UpdateAgentStatus(AddonAgentStatus status, bool force);

	AddonAgentStatus TryGetAgentStatus(out string message, AddonAgentStatus defaultStatus);

	void SetRequiredPackages(string[] packages);

	bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context);

	void Install();

	string GetVersion();

	void StatusDetailsReceived(AddonAgentStatus status, string message);

	void Execute();

	PersistedAddonSettings LoadSettings();
}

public interface IPatchRuleEvaluator
{
	bool IsRuleMatch(RalleZa.Types.Addons.OSPatch.Rule rule, WindowsUpdateFilter filter);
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

internal interface IConnectionFactory
{
	/// <summary>
	/// CreateConnection lets the caller choose whether the connection is secure, while
	/// CreateDefaultConnection leaves that choice to the implementation.
	/// </summary>
	NamedOperationBase CreateConnection(bool secure);

	NamedOperationBase CreateDefaultConnection();
}

public interface ICommunicationHost
{
	void Start();

	void Stop();
}

internal interface IVmListProvider
{
	List<IProcessor> GetVirtualMachines(ActivationStatusProvider provider);

	List<IProcessor> GetResetProcessors(ActivationStatusProvider provider);
}

public interface ILogWriter
{
	void WriteMessage(string message);
}

internal interface IAcknowledgementSink
{
	void HandleAcknowledgement(ObveniaEdrState state);
}

/// <summary>
/// Unknown is 0, so an ExpirationMode field or array element that was never assigned reads as
/// Unknown.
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

internal interface IObveniaEdrAgentStatusSetter : RalleZa.Service.Configuration.Integration.Obvenia.Edr.IObveniaEdrAgentStatusProvider
{
	void SetAgentEnabled(bool enabled);
}

internal interface IAsyncInitializer
{
	/// <summary>
	/// Returns a Task so that callers can await setup, and the token lets them cancel it.
	/// </summary>
	Task InitializeAsync(CancellationToken cancellationToken);
}

internal interface IIdentifierFormatter
{
	string FormatGuid(Guid value);

	string GetDefaultIdentifier();
}
