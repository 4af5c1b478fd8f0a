/*
 * Keeps one addon object per supported addon type in a static table and runs their lifecycle from
 * service commands. Most public entry points first call TryStart. It loads addon state from the
 * server on a background thread and returns true only once that load has finished, so the earliest
 * calls return false and are dropped. Status publishing, health checks, settings and shutdown each
 * walk the same table, often on their own thread or task. They reach the server through the
 * request manager that TryStart stores. AbortAll aborts those threads and disposes the watchdog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Autofac;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons;

internal static class AddonManager
{
	/// <summary>
	/// Filled once in the static constructor and only read afterwards; every loop below iterates
	/// this table.
	/// </summary>
	private static readonly Dictionary<AddonType, IAddon> addons;

	private static readonly Lazy<AddonManagerWatchdog> watchdog;

	private static readonly object syncRoot;

	private static bool loaded;

	private static bool starting;

	private static bool shutdownRunning;

	/// <summary>
	/// Counts load attempts made while the monitor service is registered online; once it passes 5,
	/// TryStart returns false without starting another attempt.
	/// </summary>
	private static int onlineStartAttempts;

	/// <summary>
	/// Counts every load attempt and sets the retry delay after a failure.
	/// </summary>
	private static int startAttempts;

	/// <summary>
	/// Starts at DateTime.MinValue, so the first RunHealthChecks call is never throttled.
	/// </summary>
	private static DateTime lastHealthCheck;

	private static IRequestManager requestManager;

	private static Thread shutdownThread;

	private static Thread healthCheckThread;

	private static Thread startThread;

	private static Thread statusThread;

	/// <summary>
	/// Set to 1 while PublishStatusOnce runs and back to 0 after; it is only changed through
	/// Interlocked.
	/// </summary>
	private static int publishingStatus;

	static AddonManager()
	{
		// The table and lock must exist before the RegisterAddon calls below, which add to the
		// table.
		addons = new Dictionary<AddonType, IAddon>();
		syncRoot = new object();
		requestManager = null;
		// The lambda reads the field each time it is called, so addons built now see the manager
		// that TryStart stores later.
		Func<IRequestManager> requestManagerProvider = () => requestManager;
		RegisterAddon(AddonType.WEBROOT, requestManagerProvider);
		RegisterAddon(AddonType.OS_PATCH, requestManagerProvider);
		RegisterAddon(AddonType.BITDEFENDER, requestManagerProvider);
		RegisterAddon(AddonType.RANSOMWARE_PROTECTION, requestManagerProvider);
		RegisterAddon(AddonType.EDR, requestManagerProvider);
		// The watchdog is built on the first GetHost call, and every status notice it raises
		// re-reads installed addons.
		watchdog = new Lazy<AddonManagerWatchdog>(delegate
		{
			AddonManagerWatchdog result = new AddonManagerWatchdog();
			result.Subscribe(new AddonManagerWatchdog.StatusCallback(RefreshInstalledAddons));
			return result;
		});
	}

	public static bool IsLoaded()
	{
		return loaded;
	}

	private static void RegisterAddon(AddonType addonType, Func<IRequestManager> requestManagerProvider)
	{
		ILifetimeScope scope = LifetimeScopeHolder.GetLifetimeScope();
		// Resolves the implementation registered under this addon type and passes the provider as
		// a typed constructor parameter.
		IAddon addon = scope.ResolveKeyed<IAddon>(addonType, new Autofac.Core.Parameter[1] { TypedParameter.From(requestManagerProvider) });
		addons.Add(addonType, addon);
	}

	public static AddonManagerWatchdog GetHost()
	{
		return watchdog.Value;
	}

	public static bool TryStart(IRequestManager manager)
	{
		if (loaded)
		{
			return true;
		}
		if (onlineStartAttempts > 5)
		{
			return false;
		}
		// A cheap unlocked check; the same test is repeated under the lock so only one caller can
		// claim the start.
		if (starting)
		{
			return false;
		}
		lock (syncRoot)
		{
			if (starting)
			{
				return false;
			}
			starting = true;
			// A null argument keeps the earlier manager. If none was ever given, LoadAddons fails
			// on the null field and the attempt goes through the failure path below.
			if (manager != null)
			{
				requestManager = manager;
			}
		}
		try
		{
			startThread = new Thread(delegate()
			{
				try
				{
					if (MonitorService.OnlineRegistered)
					{
						onlineStartAttempts++;
					}
					startAttempts++;
					LoadAddons(initialLoad: true);
					loaded = true;
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
					Log(StringResolver.GetString(-3804627) + ex);
					if (onlineStartAttempts > 5)
					{
						Log(StringResolver.GetString(-3804663));
					}
					else
					{
						// Waits 10 seconds per attempt so far, capped at 10 attempts. For example,
						// the third failure waits 30 s and any later failure waits 100 s. The
						// starting flag stays set during the wait, so other callers get false
						// until it ends.
						Thread.Sleep(10000 * ((startAttempts < 10) ? startAttempts : 10));
					}
				}
				finally
				{
					// Cleared on success, failure or abort, so a later TryStart can try again.
					starting = false;
				}
			});
			startThread.Start();
		}
		catch (Exception ex2)
		{
			Log(StringResolver.GetString(-3804454) + ex2);
			starting = false;
		}
		// False even when the thread was started, because nothing is loaded yet; callers retry on
		// a later call.
		return false;
	}

	public static void HandleStartCommand(string arguments)
	{
		if (!TryStart(null))
		{
			return;
		}
		try
		{
			// Element 0 of the decoded arguments must be the numeric addon type id.
			string[] decoded = CommandSettings.DecodeArguments(arguments);
			if (decoded == null || decoded.Length < 1)
			{
				Log(StringResolver.GetString(-3804471) + arguments);
			}
			else if (!int.TryParse(decoded[0], out var result))
			{
				Log(StringResolver.GetString(-3801831) + decoded[0]);
			}
			else
			{
				AddonType addonType = EnumType.Parse<AddonType>(result);
				// Stops here when the id maps to no addon type.
				if ((EnumType)addonType == null)
				{
					Log(StringResolver.GetString(-3801731) + result);
				}
				else if (!addons.ContainsKey(addonType))
				{
					Log(string.Format(StringResolver.GetString(-3801775), GlobalBrandConfig.Instance.ProductName, result));
				}
				else
				{
					// Queries and publishes the status on a task, so the command returns without
					// waiting for the server.
					Task.Factory.StartNew(delegate
					{
						try
						{
							string message;
							AddonAgentStatus status = addons[addonType].TryGetAgentStatus(out message, null);
							PublishStatus(status, message);
						}
						catch (Exception ex4)
						{
							Log(ex4.ToString());
						}
					});
				}
			}
		}
		catch (Exception ex)
		{
			Log(StringResolver.GetString(-3801708) + ex);
		}
	}

	public static void RequestStatusRefresh()
	{
		if (TryStart(null))
		{
			Log(StringResolver.GetString(-3801621));
			// Starts a new full publish only when no earlier status thread is still alive.
			if (statusThread == null || !statusThread.IsAlive)
			{
				statusThread = new Thread(delegate()
				{
					try
					{
						PublishStatuses(all: true);
					}
					catch (ThreadAbortException)
					{
					}
					catch (Exception ex)
					{
						Log(ex.ToString());
					}
				});
				statusThread.Start();
			}
		}
	}

	public static void HandleUpdateCommand(string arguments)
	{
		if (!TryStart(null))
		{
			Log(StringResolver.GetString(-3801652) + (arguments ?? StringResolver.GetString(-3801987)) + StringResolver.GetString(-3802001));
			return;
		}
		string[] decoded = CommandSettings.DecodeArguments(arguments);
		if (decoded == null || decoded.Length < 1)
		{
			Log(StringResolver.GetString(-3802010) + arguments);
		}
		else if (!int.TryParse(decoded[0], out var result))
		{
			Log(StringResolver.GetString(-3801942) + decoded[0]);
		}
		else
		{
			AddonType addonType = EnumType.Parse<AddonType>(result);
			if ((EnumType)addonType == null)
			{
				Log(StringResolver.GetString(-3801731) + result);
			}
			else if (addons.ContainsKey(addonType))
			{
				Task.Factory.StartNew(delegate
				{
					try
					{
						IAddon addon = addons[addonType];
						// Before giving up on an addon that reports not installed, fetches its
						// status from the server and applies it once.
						if (!addon.IsInstalled())
						{
							AddonAgentStatus status = GetAddonStatus(addon.GetAddonType());
							addon.UpdateAgentStatus(status, false);
							if (!addon.IsInstalled())
							{
								throw new Exception(StringResolver.GetString(-3804528) + addonType + StringResolver.GetString(-3804426));
							}
						}
						// Passes the whole decoded array, with the type id still in element 0.
						addon.SetRequiredPackages(decoded);
					}
					catch (Exception ex2)
					{
						Log(ex2.ToString());
					}
				});
			}
		}
	}

	public static void RequestShutdown()
	{
		// Runs only after a finished load and while no shutdown thread is running.
		if (!loaded || shutdownRunning)
		{
			return;
		}
		shutdownRunning = true;
		try
		{
			shutdownThread = new Thread(delegate()
			{
				try
				{
					// Calls Install on each addon that reports itself installed. A failure is
					// logged for that addon and the loop goes on.
					foreach (AddonType addonType in addons.Keys)
					{
						try
						{
							if (addons.ContainsKey(addonType))
							{
								IAddon addon = addons[addonType];
								if (addon.IsInstalled())
								{
									addon.Install();
								}
							}
						}
						catch (Exception ex2)
						{
							Log(StringResolver.GetString(-3804596) + addonType + StringResolver.GetString(-3804518) + ex2);
						}
					}
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
					Log(ex.ToString());
				}
				finally
				{
					shutdownRunning = false;
				}
			});
			shutdownThread.Start();
		}
		catch (Exception ex)
		{
			shutdownRunning = false;
			Log(StringResolver.GetString(-3801972) + ex);
		}
	}

	public static void PublishStatusOnce()
	{
		// Exchange returns the old value, so a 1 means another caller is already publishing; this
		// call returns at once instead of waiting.
		if (!TryStart(null) || Interlocked.Exchange(ref publishingStatus, 1) == 1)
		{
			return;
		}
		try
		{
			PublishStatuses(all: false);
		}
		finally
		{
			Interlocked.Exchange(ref publishingStatus, 0);
		}
	}

	public static void RunHealthChecks()
	{
		// Runs at most once an hour. The time is recorded only when TryStart succeeds, so a call
		// made before loading does not push the next check back.
		if ((DateTime.Now - lastHealthCheck).TotalHours < 1.0 || !TryStart(null))
		{
			return;
		}
		lastHealthCheck = DateTime.Now;
		healthCheckThread = new Thread(delegate()
		{
			try
			{
				foreach (KeyValuePair<AddonType, IAddon> entry in addons)
				{
					try
					{
						IAddon addon = entry.Value;
						if (addon != null && addon.IsInstalled())
						{
							// Only installed addons run their check; an exception from one addon
							// is logged and the rest still run.
							addon.Execute();
						}
					}
					catch (ThreadAbortException)
					{
					}
					catch (Exception ex2)
					{
						Log(ex2.ToString());
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
		});
		healthCheckThread.Start();
	}

	public static Dictionary<AddonType, PersistedAddonSettings> GetAddonSettings()
	{
		Dictionary<AddonType, PersistedAddonSettings> dictionary = new Dictionary<AddonType, PersistedAddonSettings>();
		foreach (KeyValuePair<AddonType, IAddon> entry in addons)
		{
			// Addons with no instance get no entry; one that fails to load its settings is logged
			// and left out of the result.
			if (entry.Value == null)
			{
				continue;
			}
			try
			{
				dictionary[entry.Key] = entry.Value.LoadSettings();
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
		}
		return dictionary;
	}

	public static void ApplySettings(IDictionary<AddonType, PersistedAddonSettings> settings)
	{
		Log(StringResolver.GetString(-3801883));
		foreach (IAddon value in addons.Values)
		{
			try
			{
				if (value == null)
				{
					continue;
				}
				// Same recheck as in HandleUpdateCommand; addons still not installed after the
				// server status get no settings.
				if (!value.IsInstalled())
				{
					AddonAgentStatus status = GetAddonStatus(value.GetAddonType());
					value.UpdateAgentStatus(status, false);
					if (!value.IsInstalled())
					{
						continue;
					}
				}
				// An addon with no entry in the map gets null settings with the server context.
				value.ApplySettings(settings.ContainsKey(value.GetAddonType()) ? settings[value.GetAddonType()] : null, AddonSettingsContext.Server);
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
		}
	}

	public static void AbortAll()
	{
		// Each thread is stopped in its own try, so one failed abort does not skip the rest.
		try
		{
			startThread?.Abort();
			starting = true;
		}
		catch (Exception e)
		{
			Log(e.ToString());
		}
		try
		{
			shutdownThread?.Abort();
			shutdownRunning = true;
		}
		catch (Exception e2)
		{
			Log(e2.ToString());
		}
		try
		{
			healthCheckThread?.Abort();
			// Resetting the time pushes the next allowed health check an hour out.
			lastHealthCheck = DateTime.Now;
		}
		catch (Exception e3)
		{
			Log(e3.ToString());
		}
		try
		{
			statusThread?.Abort();
		}
		catch (Exception e4)
		{
			Log(e4.ToString());
		}
		try
		{
			GetHost().Dispose();
		}
		catch (Exception e5)
		{
			Log(e5.ToString());
		}
	}

	public static bool IsOsPatchActive()
	{
		return ((OSPatchAddon)addons[AddonType.OS_PATCH]).IsAdhocInstallRunning();
	}

	public static bool IsOsPatchReady()
	{
		if (!addons.ContainsKey(AddonType.OS_PATCH))
		{
			return false;
		}
		// The as-cast yields null when the registered addon is some other type, and then false is
		// returned.
		OSPatchAddon addon = addons[AddonType.OS_PATCH] as OSPatchAddon;
		if (addon != null && addon.IsInstalled())
		{
			return addon.IsReady();
		}
		return false;
	}

	private static void LoadAddons(bool initialLoad)
	{
		AgentAddons agentAddons = requestManager.GetAgentAddons();
		ApplyAgentAddons(agentAddons, initialLoad);
	}

	private static AddonAgentStatus GetAddonStatus(AddonType addonType)
	{
		// The server is queried by the numeric id of the addon type.
		return requestManager.GetAddon(((EnumType)addonType).Id);
	}

	private static void ApplyAgentAddons(AgentAddons agentAddons, bool initialLoad)
	{
		foreach (KeyValuePair<AddonType, IAddon> entry in addons)
		{
			if (entry.Value == null)
			{
				continue;
			}
			AddonType addonType = entry.Key;
			IAddon value = entry.Value;
			AddonAgentStatus status = null;
			if (agentAddons != null && agentAddons.Addons != null)
			{
				// Takes the first server entry with a matching type id; an addon with no entry is
				// still updated, with a null status.
				status = agentAddons.Addons.FirstOrDefault((AddonAgentStatus addon) => addon.AddonTypeId == ((EnumType)addonType).Id);
			}
			value.UpdateAgentStatus(status, initialLoad);
		}
		// Cleared after every pass over the table.
		RuntimeSettings.AddonRebootCompleted = false;
	}

	private static void RefreshInstalledAddons()
	{
		foreach (KeyValuePair<AddonType, IAddon> entry in addons)
		{
			IAddon value = entry.Value;
			if (value != null && value.IsInstalled())
			{
				try
				{
					// Called with no server status on each watchdog notice; a failure is logged
					// per addon.
					value.UpdateAgentStatus(null, false);
				}
				catch (Exception ex)
				{
					Log(ex.ToString());
				}
			}
		}
	}

	private static void PublishStatuses(bool all)
	{
		Dictionary<AddonType, Tuple<string, AddonAgentStatus>> dictionary = new Dictionary<AddonType, Tuple<string, AddonAgentStatus>>();
		foreach (AddonType key in addons.Keys)
		{
			try
			{
				string message = null;
				// In the partial mode only addons with a non-blank version are sent; the version
				// is then replaced by the message that TryGetAgentStatus returns.
				if (!all)
				{
					message = addons[key].GetVersion();
					if (string.IsNullOrWhiteSpace(message))
					{
						continue;
					}
				}
				AddonAgentStatus item = addons[key].TryGetAgentStatus(out message, null);
				dictionary[key] = Tuple.Create(message, item);
			}
			catch (Exception ex)
			{
				Log(StringResolver.GetString(-3801916) + key + StringResolver.GetString(-3804518) + ex);
			}
		}
		// Nothing to send, so no server call is made.
		if (dictionary.Count == 0)
		{
			return;
		}
		// Sends all statuses in one request only when the server advertises the batch feature.
		if (MonitorService.GetInstance().SupportedFeatures?.BatchAddonStatus == true)
		{
			AddonAgentStatuses request = new AddonAgentStatuses
			{
				All = all,
				Statuses = dictionary.Values.Select((Tuple<string, AddonAgentStatus> entry) => entry.Item2).ToArray()
			};
			try
			{
				AddonAgentStatuses response = requestManager.SetAddonStatuses(request);
				foreach (KeyValuePair<AddonType, Tuple<string, AddonAgentStatus>> item2 in dictionary)
				{
					try
					{
						if (addons.ContainsKey(item2.Key))
						{
							// Each sent addon gets the matching response entry by type, or null
							// when the response has none, along with its own message.
							addons[item2.Key].StatusDetailsReceived((response == null) ? null : ((response.Statuses != null) ? response.Statuses.FirstOrDefault((AddonAgentStatus status) => status != null && status.GetAddonType() == item2.Key) : null), item2.Value.Item1);
						}
					}
					catch (Exception ex3)
					{
						Log(string.Format(StringResolver.GetString(-3801339), item2.Key, ex3));
					}
				}
				if (((response != null) ? response.Statuses : null) != null)
				{
					// Entries for addons that exist locally but were not in the request are
					// delivered too, with a null message.
					foreach (AddonAgentStatus addonAgentStatus in response.Statuses)
					{
						try
						{
							if (addonAgentStatus == null || !addons.ContainsKey(addonAgentStatus.GetAddonType()) || dictionary.ContainsKey(addonAgentStatus.GetAddonType()))
							{
								continue;
							}
							addons[addonAgentStatus.GetAddonType()].StatusDetailsReceived(addonAgentStatus, null);
						}
						catch (Exception ex2)
						{
							Log(string.Format(StringResolver.GetString(-3801260), addonAgentStatus.GetAddonType(), ex2));
						}
					}
				}
				// A finished batch call skips the per-addon path below.
				return;
			}
			catch (ActionNotSupportedException)
			{
				// Records that the server lacks the batch action, so later calls skip it, then
				// falls through to one request per addon.
				if (MonitorService.GetInstance().SupportedFeatures == null)
				{
					MonitorService.GetInstance().SupportedFeatures = new ServerSupportedFeatures();
				}
				MonitorService.GetInstance().SupportedFeatures.BatchAddonStatus = false;
			}
		}
		foreach (KeyValuePair<AddonType, Tuple<string, AddonAgentStatus>> item3 in dictionary)
		{
			PublishStatus(item3.Value.Item2, item3.Value.Item1);
		}
	}

	private static void PublishStatus(AddonAgentStatus status, string message)
	{
		// A null status sends nothing.
		if (status != null)
		{
			try
			{
				AddonAgentStatus item = requestManager.SetAddonStatus(status);
				addons[status.GetAddonType()].StatusDetailsReceived(item, message);
			}
			catch (Exception ex)
			{
				Log(string.Format(StringResolver.GetString(-3801185), status.GetAddonType(), ex));
			}
		}
	}

	private static void Log(string message)
	{
		if (message != null)
		{
			// Null messages are dropped; all others go to the trace log under one fixed category.
			TraceLog.Trace(StringResolver.GetString(-3801109), message, false);
		}
	}
}
