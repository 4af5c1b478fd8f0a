/*
 * Wraps a native monitoring library held in static state. The library is loaded on first use and
 * optionally initialized once. StartSession passes session and agent settings, with two managed
 * callbacks, to the library. Native log lines are relayed to an agent on a background task, and
 * parsed report events are raised through ReportEventReceived. Callers should use StartSession
 * before Shutdown or TryUnloadLibrary. Unloading clears the initialized flag, so the next start
 * runs Initialize again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RD.Interop;
using Task = System.Threading.Tasks.Task;

internal sealed class RemoteDesktopInterop
{
	/// <summary>
	/// True once Initialize has succeeded. TryUnloadLibrary resets it after unloading.
	/// </summary>
	private static bool initialized;

	private static readonly NativeMonitorLibrary library;

	/// <summary>
	/// The static constructor creates these delegates once, so every configure call passes the same
	/// instances and they stay referenced by the type.
	/// </summary>
	private static readonly RalleZa.Types.RD.Interop.V2.Ver.RCSessionSettings.LogCallback logCallback;

	private static readonly RalleZa.Types.RD.Interop.V2.Ver.RCAgentSettings.ReportEventCallback reportEventCallback;

	/// <summary>
	/// This is a public field, not an event. Events are raised with typeof(RemoteDesktopInterop) as
	/// the sender because there is no instance.
	/// </summary>
	public static EventHandler<ReportEventArgs> ReportEventReceived;

	private static Action<string> logListeners;

	static RemoteDesktopInterop()
	{
		library = new NativeMonitorLibrary();
		logCallback = OnLog;
		reportEventCallback = OnReportEvent;
	}

	/// <summary>
	/// Compare-and-swap loop. If another thread replaced logListeners between the read and the
	/// swap, it retries with the newer value, so no concurrent add or remove is lost.
	/// </summary>
	public static void AddLogListener(Action<string> listener)
	{
		Action<string> action = logListeners;
		Action<string> action2;
		do
		{
			action2 = action;
			Action<string> action3 = (Action<string>)System.Delegate.Combine(action2, listener);
			action = Interlocked.CompareExchange(ref logListeners, action3, action2);
		}
		while (action != action2);
	}

	public static void RemoveLogListener(Action<string> listener)
	{
		Action<string> action = logListeners;
		Action<string> action2;
		do
		{
			action2 = action;
			Action<string> action3 = (Action<string>)System.Delegate.Remove(action2, listener);
			action = Interlocked.CompareExchange(ref logListeners, action3, action2);
		}
		while (action != action2);
	}

	/// <summary>
	/// Called at the start of StartSession, GetProtocolVersion and GetVersionAndFeatures. Shutdown,
	/// TryUnloadLibrary and IsSessionIdle never load the library.
	/// </summary>
	private static void EnsureLoaded()
	{
		if (!library.IsLoaded())
		{
			library.LoadDll();
		}
	}

	/// <summary>
	/// The relay is handed to a thread-pool task so the callback returns without waiting on it. A
	/// failure to schedule the task is swallowed.
	/// </summary>
	private static void OnLog(string category, string message)
	{
		LogMessageTask task = new LogMessageTask();
		task.category = category;
		task.message = message;
		try
		{
			Task.Factory.StartNew(task.WriteToLog);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Turns the raw buffer and size into a request and raises it. Parse or handler exceptions are
	/// traced, not rethrown, so they never leave the callback.
	/// </summary>
	private static void OnReportEvent(nint buffer, nint size)
	{
		try
		{
			ReportEventRequest reportEventRequest = new ReportEventMarshaller().ReadEventRequest(buffer, size);
			ReportEventReceived?.Invoke(typeof(RemoteDesktopInterop), new ReportEventArgs(reportEventRequest));
		}
		catch (MonitorException ex)
		{
			TraceLog.Trace(StringTable.GetString2(972447826), string.Format(StringTable.GetString2(972447817), ex), false);
		}
		catch (Exception ex2)
		{
			TraceLog.Trace(StringTable.GetString2(972447826), string.Format(StringTable.GetString2(972447764), ex2), false);
		}
	}

	internal static bool StartSession(RalleZa.Types.RD.Interop.V2.RCSessionSettings sessionSettings, RalleZa.Types.RD.Interop.V2.RCAgentSettings agentSettings, bool initialize, ulong peerFeatures, bool statsEnabled, string clientInformation, RalleZa.Types.RD.Interop.V2.AuthenticationInformation authenticationInformation, bool showBanner, bool disableDisconnectButton, bool hideRemoteSessions, bool showStartNotification, bool showEndNotification, bool useFlags, bool recordSessionControlVisible, bool recordSessionAutoStart, bool secClipAutoStart, bool configOption)
	{
		EnsureLoaded();
		try
		{
			// Initialization runs only on the first call that asks for it. A thrown error is
			// swallowed and leaves initialized false, so a later call retries.
			if (!initialized && initialize)
			{
				library.Initialize(StringTable.GetString2(972447984), null);
				initialized = true;
			}
		}
		catch
		{
		}
		// When the extended configure entry point exists, the settings are copied into the
		// extended structures. Otherwise the base structures go to Configure unchanged.
		if (library.ConfigureVer != null)
		{
			RalleZa.Types.RD.Interop.V2.Ver.RCSessionSettings sessionSettingsVer = new RalleZa.Types.RD.Interop.V2.Ver.RCSessionSettings
			{
				Size = (uint)Marshal.SizeOf(typeof(RalleZa.Types.RD.Interop.V2.Ver.RCSessionSettings)),
				Session = sessionSettings.Session,
				Uri = sessionSettings.Uri,
				Proxy = sessionSettings.Proxy,
				LogProc = logCallback,
				PeerFeatures = peerFeatures,
				StatsEnabled = statsEnabled
			};
			RalleZa.Types.RD.Interop.V2.Ver.RCAgentSettings agentSettingsVer = new RalleZa.Types.RD.Interop.V2.Ver.RCAgentSettings
			{
				Size = (uint)Marshal.SizeOf(typeof(RalleZa.Types.RD.Interop.V2.Ver.RCAgentSettings)),
				Base = agentSettings,
				ReportEventProc = (string.IsNullOrWhiteSpace(clientInformation) ? null : reportEventCallback),
				ClientInformation = clientInformation,
				AuthenticationInformation = authenticationInformation,
				DisableDisconnnectButton = disableDisconnectButton,
				ShowBanner = showBanner,
				HideRemoteSessions = hideRemoteSessions,
				ShowStartNotification = showStartNotification,
				ShowEndNotification = showEndNotification,
				RecordSessionControlVisible = recordSessionControlVisible,
				RecordSessionControlEnabled = !recordSessionAutoStart,
				RecordSessionAutoStart = recordSessionAutoStart,
				SecClipAutoStart = secClipAutoStart
			};
			// GetConfig is optional. A missing export or a null result skips both log lines.
			string text = library.GetConfig?.Invoke(configOption);
			if (text != null)
			{
				logListeners?.Invoke(StringTable.GetString2(972447959) + text);
				TraceLog.Trace(StringTable.GetString2(972447826), StringTable.GetString2(972447909) + text, false);
			}
			// Both extended paths count a return of 0 as success. useFlags selects the variant
			// that takes the flag value 16.
			if (useFlags)
			{
				return library.ConfigureVerWithFlags(ref sessionSettingsVer, ref agentSettingsVer, 16u) == 0;
			}
			return library.ConfigureVer(ref sessionSettingsVer, ref agentSettingsVer) == 0;
		}
		// In this fallback path, unlike the extended paths, a nonzero result is returned as true.
		uint result = library.Configure(ref sessionSettings, ref agentSettings);
		return result != 0;
	}

	/// <summary>
	/// Does nothing when the library is not loaded or has no Reset export.
	/// </summary>
	internal static void Shutdown()
	{
		if (library.IsLoaded() && library.Reset != null)
		{
			library.Reset();
		}
	}

	/// <summary>
	/// Prefers the Protocol field from GetVersion and falls back to GetStatus. It throws
	/// EntryPointNotFoundException when neither export exists.
	/// </summary>
	internal static int GetProtocolVersion()
	{
		EnsureLoaded();
		if (library.GetVersion != null)
		{
			RalleZa.Types.RD.Interop.V2.RCVersion rCVersion = default(RalleZa.Types.RD.Interop.V2.RCVersion);
			library.GetVersion(ref rCVersion);
			return (int)rCVersion.Protocol;
		}
		if (library.GetStatus == null)
		{
			throw new EntryPointNotFoundException();
		}
		return library.GetStatus();
	}

	/// <summary>
	/// Returns null, rather than a default struct, when the export is absent.
	/// </summary>
	internal static RalleZa.Types.RD.Interop.V2.RCVersionAndFeatures? GetVersionAndFeatures()
	{
		EnsureLoaded();
		if (library.GetVersionAndFeatures == null)
		{
			return null;
		}
		RalleZa.Types.RD.Interop.V2.RCVersionAndFeatures result = default(RalleZa.Types.RD.Interop.V2.RCVersionAndFeatures);
		library.GetVersionAndFeatures(ref result);
		return result;
	}

	/// <summary>
	/// Returns false only when IsReady reports not ready, leaving the library loaded. It returns
	/// true when nothing is loaded, or when IsReady is absent, without unloading.
	/// </summary>
	internal static bool TryUnloadLibrary()
	{
		if (library.IsLoaded())
		{
			if (library.IsReady == null)
			{
				return true;
			}
			if (!library.IsReady())
			{
				return false;
			}
			library.UnloadDll(false);
			initialized = false;
		}
		return true;
	}

	/// <summary>
	/// Returns true when nothing is loaded, and otherwise the negated IsRunning result.
	/// </summary>
	internal static bool IsSessionIdle()
	{
		// A loaded library without an IsRunning export counts as not idle.
		if (library.IsLoaded())
		{
			if (library.IsRunning == null)
			{
				return false;
			}
			return !library.IsRunning();
		}
		return true;
	}

	/// <summary>
	/// Carries one log line into the background task. WriteToLog joins category and message with no
	/// separator and swallows relay errors.
	/// </summary>
	private sealed class LogMessageTask
	{
		public string category;

		public string message;

		internal void WriteToLog()
		{
			try
			{
				Program.RelayToAgent(StringTable.GetString2(972447855), category + message);
			}
			catch
			{
			}
		}
	}
}
