/*
 * Turns plugin-supplied groups of items into PluginGroup and PluginItem objects for clients, hands
 * client requests to plugins on background threads, and carries out service, process, task, power
 * and wake-on-LAN actions while tracking service stops for alerts. Each plugin request handler
 * splits request.Arguments on a resolved separator and finds the plugin by its runtime type's full
 * name in the locked clientPlugins list. It then starts a below-normal-priority thread that calls
 * the plugin and logs any exception. Service monitoring shares hashtableCache, lastAlertTimes,
 * stopTimes and lastNotifiedTimes. CollectServiceAlerts compares fresh statuses against
 * hashtableCache before UpdateServiceStates writes them back. Restarts use one restartTimer that
 * each new schedule cancels and replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using RalleZa.Common;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Client;

public sealed partial class MonitorService
{
	/// <summary>
	/// Appends one PluginGroup for each source group that has items and yields at least one
	/// convertible item. Null groups, empty groups and groups whose items all convert to null are
	/// dropped. A title is cut to 200 characters, so a 250-character title keeps its first 200.
	/// </summary>
	private static void BuildPluginGroups(List<PluginGroup> groups, ClientPlugin plugin, Groups pluginGroups)
	{
		foreach (Group group in pluginGroups)
		{
			if (group == null || group.Items == null || group.Items.Count <= 0)
				continue;

			PluginGroup pluginGroup = new PluginGroup();
			pluginGroup.Title = group.Title ?? string.Empty;
			if (pluginGroup.Title.Length > 200)
				pluginGroup.Title = pluginGroup.Title.Substring(0, 200);

			foreach (Item item in group.Items)
			{
				PluginItem pluginItem = CreatePluginItem(plugin, item);
				if (pluginItem != null)
					pluginGroup.Items.Add(pluginItem);
			}

			// The group is appended only when conversion kept at least one item, so no empty group
			// reaches the list.
			if (pluginGroup.Items.Count > 0)
				groups.Add(pluginGroup);
		}
	}

	/// <summary>
	/// Maps each Item subtype to a PluginItem of the matching PluginItemType. It returns null for a
	/// null item, an unrecognised subtype, or a command or page item whose id is zero or negative,
	/// and BuildPluginGroups skips those. The is-checks run in order, so a subtype of an
	/// earlier-checked type takes the earlier branch.
	/// </summary>
	private static PluginItem CreatePluginItem(ClientPlugin plugin, Item item)
	{
		if (item == null)
			return null;

		PluginItem pluginItem;
		if (item is SimpleItem)
		{
			SimpleItem simpleItem = (SimpleItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.Simple);
			// A style outside these three leaves Style at whatever PluginItem sets by default.
			if (simpleItem.Style == SimpleItemStyle.ERROR)
				pluginItem.Style = PluginItemStyle.Error;
			else if (simpleItem.Style == SimpleItemStyle.WARNING)
				pluginItem.Style = PluginItemStyle.Warning;
			else if (simpleItem.Style == SimpleItemStyle.INFORMATION)
				pluginItem.Style = PluginItemStyle.Ok;
		}
		else if (item is CommandItem)
		{
			CommandItem commandItem = (CommandItem)item;
			if (commandItem.CommandId <= 0)
				return null;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.Command);
			pluginItem.Id = commandItem.CommandId;
		}
		else if (item is PageItem)
		{
			PageItem pageItem = (PageItem)item;
			if (pageItem.PageId <= 0)
				return null;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.Page);
			pluginItem.Id = pageItem.PageId;
		}
		else if (item is TextInputItem)
		{
			TextInputItem textItem = (TextInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.TextInput);
			// InputId lives on the InputItem base, which each input branch reads through a cast.
			pluginItem.InputId = ((InputItem)textItem).InputId;
			pluginItem.InputValue = textItem.Value;
		}
		else if (item is NumberInputItem)
		{
			NumberInputItem numberItem = (NumberInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.NumberInput);
			pluginItem.InputId = ((InputItem)numberItem).InputId;
			pluginItem.InputValue = numberItem.Value.ToString();
		}
		else if (item is DateInputItem)
		{
			DateInputItem dateItem = (DateInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.DateInput);
			pluginItem.InputId = ((InputItem)dateItem).InputId;
			pluginItem.InputValue = dateItem.Value == null ? string.Empty : dateItem.Value.ToString();
		}
		else if (item is TimeInputItem)
		{
			TimeInputItem timeItem = (TimeInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.TimeInput);
			pluginItem.InputId = ((InputItem)timeItem).InputId;
			pluginItem.InputValue = timeItem.Value == null ? string.Empty : timeItem.Value.ToString();
		}
		else if (item is DateTimeInputItem)
		{
			DateTimeInputItem dateTimeItem = (DateTimeInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.DateTimeInput);
			pluginItem.InputId = ((InputItem)dateTimeItem).InputId;
			pluginItem.InputValue = dateTimeItem.Value == null ? string.Empty : dateTimeItem.Value.ToString();
		}
		else if (item is PickListInputItem)
		{
			PickListInputItem pickListItem = (PickListInputItem)item;
			pluginItem = NewPluginItem(plugin, item, PluginItemType.PickListInput);
			pluginItem.InputId = ((InputItem)pickListItem).InputId;
			// The current pick-list value is sent as the selected entry's Id, or an empty string
			// when nothing is selected; InvokePluginInputChange parses an int id back in the
			// PickListInput case.
			pluginItem.InputValue = pickListItem.Value == null ? string.Empty : pickListItem.Value.Id.ToString();
			// ListItems is always assigned here, so a pick list with no source Items still carries
			// an empty list rather than null.
			pluginItem.ListItems = new List<PluginListItem>();
			if (pickListItem.Items != null)
			{
				foreach (PickListItem listItem in pickListItem.Items)
				{
					PluginListItem pluginListItem = new PluginListItem();
					pluginListItem.Id = listItem.Id;
					pluginListItem.Name = listItem.Name;
					pluginListItem.Description = listItem.Description;
					pluginItem.ListItems.Add(pluginListItem);
				}
			}
		}
		else
		{
			return null;
		}
		return pluginItem;
	}

	/// <summary>
	/// Fills the fields shared by every item type. PluginClassName is the plugin's full type name,
	/// the same key FindPlugin matches when a client sends a command or input back. A null title or
	/// subtitle becomes empty, and each is capped at 2000 characters.
	/// </summary>
	private static PluginItem NewPluginItem(ClientPlugin plugin, Item item, PluginItemType type)
	{
		PluginItem pluginItem = new PluginItem();
		pluginItem.Title = item.Title ?? string.Empty;
		pluginItem.Subtitle = item.Subtitle ?? string.Empty;
		pluginItem.Type = type;
		pluginItem.PluginClassName = plugin.GetType().FullName;
		if (pluginItem.Title.Length > 2000)
			pluginItem.Title = pluginItem.Title.Substring(0, 2000);
		if (pluginItem.Subtitle.Length > 2000)
			pluginItem.Subtitle = pluginItem.Subtitle.Substring(0, 2000);
		return pluginItem;
	}

	/// <summary>
	/// Scans while holding the lock on clientPlugins. Returns the first plugin whose runtime type's
	/// full name equals className, or null when none matches.
	/// </summary>
	private static ClientPlugin FindPlugin(string className)
	{
		lock (clientPlugins)
		{
			foreach (ClientPlugin plugin in clientPlugins)
			{
				if (plugin.GetType().FullName == className)
					return plugin;
			}
		}
		return null;
	}

	/// <summary>
	/// Arguments are expected as class name, separator, command id. For "Cls&lt;sep&gt;7", the text
	/// before the separator is the class name and the text 14 characters past its start parses to
	/// 7. A missing separator makes IndexOf return -1 and Substring throw, and a non-numeric id
	/// makes int.Parse throw; both are caught and logged.
	/// </summary>
	private void HandlePluginCommand(Request request)
	{
		try
		{
			int index = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
			string className = request.Arguments.Substring(0, index);
			// Skipping 14 characters assumes the resolved separator is 14 characters long; every
			// handler here uses the same offset.
			string commandText = request.Arguments.Substring(index + 14);
			int commandId = int.Parse(commandText);
			ClientPlugin plugin = FindPlugin(className);
			if (plugin != null)
			{
				// The plugin runs on its own thread so a slow plugin does not hold up request
				// handling. An unknown class name starts no thread and gives no reply.
				Thread thread = new Thread(new ParameterizedThreadStart(InvokePluginCommand));
				thread.Priority = ThreadPriority.BelowNormal;
				thread.Start(new object[] { plugin, commandId });
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void InvokePluginCommand(object state)
	{
		try
		{
			// The array layout (plugin, boxed int command id) must match the one built in
			// HandlePluginCommand.
			object[] args = (object[])state;
			ClientPlugin plugin = (ClientPlugin)args[0];
			plugin.CommandReceived((int)args[1]);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	/// <summary>
	/// Arguments hold class name, page id and command id, split by the separator. The second
	/// IndexOf runs on the remainder, so "Cls&lt;sep&gt;3&lt;sep&gt;9" gives page 3 and command 9.
	/// </summary>
	private void HandlePluginPageCommand(Request request)
	{
		try
		{
			string separator = StringResolver.GetString(-3878514);
			int index = request.Arguments.IndexOf(separator);
			string className = request.Arguments.Substring(0, index);
			string rest = request.Arguments.Substring(index + 14);
			index = rest.IndexOf(separator);
			int pageId = int.Parse(rest.Substring(0, index));
			int commandId = int.Parse(rest.Substring(index + 14));
			ClientPlugin plugin = FindPlugin(className);
			if (plugin != null)
			{
				Thread thread = new Thread(new ParameterizedThreadStart(InvokePluginPageCommand));
				thread.Priority = ThreadPriority.BelowNormal;
				thread.Start(new object[] { plugin, pageId, commandId });
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void InvokePluginPageCommand(object state)
	{
		try
		{
			// Indexes follow the array built above: plugin, page id, command id.
			object[] args = (object[])state;
			ClientPlugin plugin = (ClientPlugin)args[0];
			plugin.PageCommandReceived((int)args[1], (int)args[2]);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	/// <summary>
	/// Same argument shape as HandlePluginCommand, with a page id in second place. The page is
	/// delivered later through requestManager.SetPluginPageDetails, not returned.
	/// </summary>
	private void HandlePluginPageRequest(Request request)
	{
		try
		{
			int index = request.Arguments.IndexOf(StringResolver.GetString(-3878514));
			string className = request.Arguments.Substring(0, index);
			string pageText = request.Arguments.Substring(index + 14);
			int pageId = int.Parse(pageText);
			ClientPlugin plugin = FindPlugin(className);
			if (plugin != null)
			{
				Thread thread = new Thread(new ParameterizedThreadStart(InvokePluginPageDetails));
				thread.Priority = ThreadPriority.BelowNormal;
				thread.Start(new object[] { plugin, pageId });
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void InvokePluginPageDetails(object state)
	{
		try
		{
			object[] args = (object[])state;
			ClientPlugin plugin = (ClientPlugin)args[0];
			int pageId = (int)args[1];
			Groups pageGroups = plugin.GetPageDetails(pageId);
			PluginPage page = new PluginPage();
			page.PageId = pageId;
			page.PluginClassName = plugin.GetType().FullName;
			// When the plugin returns null, the page is still stored with its id and class name
			// but without Groups, so the requester still gets a reply for that page.
			if (pageGroups != null)
			{
				List<PluginGroup> groups = new List<PluginGroup>();
				BuildPluginGroups(groups, plugin, pageGroups);
				page.Groups = groups;
			}
			requestManager.SetPluginPageDetails(plugin.GetType().FullName, pageId, page);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	/// <summary>
	/// Arguments hold class name, input id and value. The value is everything after the second
	/// separator, so it may itself contain the separator. It stays a string here; the type passed
	/// by the caller decides how it is parsed on the worker thread.
	/// </summary>
	private void HandlePluginInputRequest(Request request, PluginItemType type)
	{
		try
		{
			string separator = StringResolver.GetString(-3878514);
			int index = request.Arguments.IndexOf(separator);
			string className = request.Arguments.Substring(0, index);
			string rest = request.Arguments.Substring(index + 14);
			index = rest.IndexOf(separator);
			string inputId = rest.Substring(0, index);
			string value = rest.Substring(index + 14);
			ClientPlugin plugin = FindPlugin(className);
			if (plugin != null)
			{
				Thread thread = new Thread(new ParameterizedThreadStart(InvokePluginInputChange));
				thread.Priority = ThreadPriority.BelowNormal;
				thread.Start(new object[] { plugin, inputId, value, type });
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void InvokePluginInputChange(object state)
	{
		try
		{
			object[] args = (object[])state;
			ClientPlugin plugin = (ClientPlugin)args[0];
			string inputId = (string)args[1];
			string value = (string)args[2];
			PluginItemType type = (PluginItemType)args[3];
			// Number and pick-list inputs notify the plugin only when int.TryParse succeeds. A
			// date notifies only when Date.Parse returns non-null without throwing. The time and
			// date-time cases call the plugin even after a failed parse, passing null or
			// default(DateTime). Types with no case, such as Simple or Command, do nothing.
			switch (type)
			{
				case PluginItemType.TextInput:
					if (value == null)
						value = string.Empty;
					plugin.TextInputValueChanged(inputId, value);
					break;
				case PluginItemType.NumberInput:
					int number;
					if (int.TryParse(value, out number))
						plugin.NumericInputValueChanged(inputId, number);
					break;
				case PluginItemType.DateInput:
					Date date = null;
					try
					{
						date = Date.Parse(value);
					}
					catch
					{
					}
					if (date != null)
						plugin.DateInputValueChanged(inputId, date);
					break;
				case PluginItemType.TimeInput:
					Time time = null;
					try
					{
						time = Time.Parse(value);
					}
					catch
					{
					}
					plugin.TimeInputValueChanged(inputId, time);
					break;
				case PluginItemType.DateTimeInput:
					System.DateTime dateTime = default(System.DateTime);
					try
					{
						dateTime = System.DateTime.Parse(value);
					}
					catch
					{
					}
					plugin.DateTimeInputValueChanged(inputId, dateTime);
					break;
				case PluginItemType.PickListInput:
					int selectedId;
					if (int.TryParse(value, out selectedId))
						plugin.PickListInputValueChanged(inputId, selectedId);
					break;
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void SendLoggedInUsers()
	{
		try
		{
			LoggedInUsers users = DataFactory.GetLoggedInUsers();
			// An empty LoggedInUsers is sent in place of null.
			if (users == null)
				users = new LoggedInUsers();
			requestManager.SetLoggedInUsers(users);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void SendNetworkStatuses()
	{
		try
		{
			NetworkStatuses statuses = DataFactory.GetNetworkStatuses();
			requestManager.SetNetworkStatuses(statuses);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void SendMonitoredServices()
	{
		try
		{
			// Monitored services come from DataFactory; the full list in SendAllServices comes
			// from systemServices instead.
			InstalledServices services = DataFactory.GetMonitoredServices(false, true);
			requestManager.SetServices(services);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void SendAllServices()
	{
		try
		{
			InstalledServices services = systemServices.GetServices();
			requestManager.SetAllServices(services);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void StartServiceAction(string serviceName, bool force)
	{
		ActionFactory.StartService(serviceName, force);
	}

	private void RestartServiceAction(string serviceName, bool force)
	{
		// Marking the service stopped before acting puts a stopTimes entry in place, which
		// CollectServiceAlerts uses to skip alerting on this stop.
		MarkServiceStopped(serviceName);
		ActionFactory.RestartService(serviceName, force);
	}

	private void StopServiceAction(string serviceName, bool force)
	{
		MarkServiceStopped(serviceName);
		ActionFactory.StopService(serviceName, force);
	}

	/// <summary>
	/// Records Stopped in hashtableCache, clears the service's lastAlertTimes entry and stamps
	/// stopTimes with now. Each table is locked on its own SyncRoot, one after another.
	/// CollectServiceAlerts then sees no running-to-stopped transition, and stopTimes keeps
	/// suppressing alerts until UpdateServiceStates removes the entry.
	/// </summary>
	private void MarkServiceStopped(string serviceName)
	{
		lock (hashtableCache.SyncRoot)
		{
			hashtableCache[serviceName] = ServiceControllerStatus.Stopped;
		}
		lock (lastAlertTimes.SyncRoot)
		{
			lastAlertTimes[serviceName] = null;
		}
		lock (stopTimes.SyncRoot)
		{
			stopTimes[serviceName] = System.DateTime.Now;
		}
	}

	private void PauseServiceAction(string serviceName)
	{
		ActionFactory.PauseService(serviceName);
	}

	/// <summary>
	/// Returns true when the count differs from the cache or any service is missing from it or has
	/// a different status. Same names and count with one service Running against a cached Paused
	/// still gives true.
	/// </summary>
	private bool ServicesChanged(InstalledServices services)
	{
		lock (hashtableCache.SyncRoot)
		{
			if (services.Services.Count != hashtableCache.Count)
				return true;
			foreach (InstalledService service in services.Services)
			{
				if (!hashtableCache.ContainsKey(service.Name))
					return true;
				ServiceControllerStatus status = (ServiceControllerStatus)hashtableCache[service.Name];
				if (status != service.Status)
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Writes fresh statuses into hashtableCache except for skippedServices. A Stopped status nulls
	/// an existing lastNotifiedTimes entry, disarming the transition check in CollectServiceAlerts
	/// until the service runs again. A non-stopped status clears lastAlertTimes and removes a
	/// stopTimes entry stamped at least 20 s earlier. A stamp at t is kept when seen running at
	/// t+15 s and removed at t+21 s.
	/// </summary>
	private void UpdateServiceStates(List<string> skippedServices, InstalledServices services)
	{
		if (services == null)
			return;

		lock (hashtableCache.SyncRoot)
		{
			foreach (InstalledService service in services.Services)
			{
				if (service == null || service.Name == null)
					continue;

				// The running timestamp is recorded before the skip check, so skipped services get
				// it too.
				if (service.Status == ServiceControllerStatus.Running)
					lastNotifiedTimes[service.Name] = System.DateTime.Now;

				// A skipped service keeps its old cached status, so the same transition is
				// detected again on the next pass.
				if (skippedServices.Contains(service.Name))
					continue;

				hashtableCache[service.Name] = service.Status;
				if (service.Status == ServiceControllerStatus.Stopped)
				{
					if (lastNotifiedTimes.ContainsKey(service.Name))
						lastNotifiedTimes[service.Name] = null;
				}
				else
				{
					lastAlertTimes[service.Name] = null;
					lock (stopTimes.SyncRoot)
					{
						if (stopTimes.ContainsKey(service.Name))
						{
							System.DateTime stoppedAt = (System.DateTime)stopTimes[service.Name];
							if ((System.DateTime.Now - stoppedAt).TotalSeconds >= 20d)
								stopTimes.Remove(service.Name);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fetches current statuses. For each cached service whose cached status is not Stopped, whose
	/// new status is Stopped and which has a last-running time, it gathers due alert policies
	/// unless a stopTimes entry exists. A service with no due policy goes to skippedServices, and
	/// UpdateServiceStates then stores the new statuses. A null fetch or a failed
	/// TryLoadMonitoredServices returns an empty list without updating the cache.
	/// </summary>
	private List<AddonSelection> CollectServiceAlerts()
	{
		List<AddonSelection> alerts = new List<AddonSelection>();
		InstalledServices services = DataFactory.GetMonitoredServices(true, false);
		if (services == null)
			return alerts;

		List<string> skippedServices = new List<string>();
		lock (hashtableCache.SyncRoot)
		{
			if (!pingSettings.TryLoadMonitoredServices())
				return alerts;

			foreach (InstalledService service in services.Services)
			{
				// A service not yet cached is only added by UpdateServiceStates and gets compared
				// on a later pass.
				if (service == null || service.Name == null || !hashtableCache.ContainsKey(service.Name))
					continue;

				ServiceControllerStatus previousStatus = (ServiceControllerStatus)hashtableCache[service.Name];
				System.DateTime? lastRunning;
				if (previousStatus != ServiceControllerStatus.Stopped
					&& service.Status == ServiceControllerStatus.Stopped
					&& lastNotifiedTimes.TryGetValue(service.Name, out lastRunning)
					&& lastRunning.HasValue)
				{
					lock (stopTimes.SyncRoot)
					{
						if (stopTimes.ContainsKey(service.Name))
							continue;

						// Runs with the hashtableCache and stopTimes locks held and then takes the
						// lastAlertTimes lock.
						ServiceEventPolicy[] policies = GetServiceAlerts(service);
						if (policies.Length != 0)
							alerts.Add(new AddonSelection(service, policies));
						else
							skippedServices.Add(service.Name);
					}
				}
			}
		}

		UpdateServiceStates(skippedServices, services);
		return alerts;
	}

	/// <summary>
	/// The first call after a stop only stamps lastAlertTimes and returns nothing;
	/// CollectServiceAlerts then skips the service, keeping its cached status. On later passes the
	/// stamp exists, and policies are filtered by the time elapsed since it through
	/// RecentAlertFilter.IsAboveThreshold. The stamp is cleared when the service is seen
	/// non-stopped or by MarkServiceStopped.
	/// </summary>
	private ServiceEventPolicy[] GetServiceAlerts(InstalledService service)
	{
		if (service == null)
			return new ServiceEventPolicy[0];

		ServiceEventPolicy[] policies = pingSettings.GetActionsForService(service, FetchMode.Alerts, true);
		if (policies.Length == 0)
			return policies;

		lock (lastAlertTimes.SyncRoot)
		{
			System.DateTime? firstSeen = (System.DateTime?)lastAlertTimes[service.Name];
			if (firstSeen.HasValue)
			{
				MonitorService.RecentAlertFilter filter = new MonitorService.RecentAlertFilter();
				filter.Elapsed = System.DateTime.Now - firstSeen.Value;
				return policies.Where(new Func<ServiceEventPolicy, bool>(filter.IsAboveThreshold)).ToArray();
			}
			lastAlertTimes[service.Name] = System.DateTime.Now;
		}
		return new ServiceEventPolicy[0];
	}

	private void SendProcesses()
	{
		try
		{
			requestManager.SetProcesses(systemProcesses.GetProcesses(true));
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void KillProcessAction(string processId)
	{
		ActionFactory.KillProcess(processId);
	}

	private void LogoffUserAction(string user)
	{
		ActionFactory.LogoffUser(user);
	}

	/// <summary>
	/// Like PowerOffAction and an immediate restart, this sets AddonRebootCompleted and clears
	/// PatchingCanRebootOnSchedule before acting; logoff, suspend and hibernate leave those flags
	/// alone.
	/// </summary>
	private void ShutDownAction()
	{
		bool force = RuntimeSettings.GetForceShutDown();
		RuntimeSettings.AddonRebootCompleted = true;
		RuntimeSettings.PatchingCanRebootOnSchedule = false;
		ActionFactory.ShutDown(force);
	}

	internal void RestartNow()
	{
		ScheduleRestart(0d);
	}

	/// <summary>
	/// Cancels any pending timer first, so at most one exists and a NaN request just cancels and
	/// logs. Zero or negative seconds restart at once. Otherwise a one-shot timer of 1000 × seconds
	/// ms is armed, so 90 gives 90000 ms and 12.7 is logged as 12. When it fires, RestartNow
	/// re-enters here with 0, disposing this timer and restarting.
	/// </summary>
	private void ScheduleRestart(double seconds)
	{
		CancelScheduledRestart();
		if (double.IsNaN(seconds))
		{
			LogMessage(StringResolver.GetString(-3892918));
			return;
		}

		LogMessage(string.Format(StringResolver.GetString(-3892827), Math.Floor(seconds)));
		if (seconds <= 0d)
		{
			bool force = RuntimeSettings.GetForceRestart();
			LogMessage(StringResolver.GetString(-3892738));
			RuntimeSettings.AddonRebootCompleted = true;
			RuntimeSettings.PatchingCanRebootOnSchedule = false;
			ActionFactory.Restart(force);
			return;
		}

		restartTimer = new System.Timers.Timer(1000d * seconds);
		restartTimer.Elapsed += OnScheduledRestartElapsed;
		restartTimer.AutoReset = false;
		restartTimer.Enabled = true;
	}

	/// <summary>
	/// Detaches the handler and disables the timer before disposing. Nulling the field makes a
	/// later cancel a no-op.
	/// </summary>
	private void CancelScheduledRestart()
	{
		if (restartTimer != null)
		{
			restartTimer.Elapsed -= OnScheduledRestartElapsed;
			restartTimer.Enabled = false;
			restartTimer.Dispose();
			restartTimer = null;
		}
	}

	private void OnScheduledRestartElapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		RestartNow();
	}

	private void LogoffAction()
	{
		bool force = RuntimeSettings.GetForceLogoff();
		ActionFactory.Logoff(force);
	}

	/// <summary>
	/// Before Vista the session is locked directly. On later systems the request goes to
	/// communicationServer with a null argument, and nothing happens when no server exists.
	/// </summary>
	private void LockAction()
	{
		if (WinUtils.IsPreVistaOS())
		{
			ActionFactory.Lock();
			return;
		}
		if (communicationServer != null)
			communicationServer.Lock((string)null);
	}

	private void PowerOffAction()
	{
		bool force = RuntimeSettings.GetForcePowerOff();
		RuntimeSettings.AddonRebootCompleted = true;
		RuntimeSettings.PatchingCanRebootOnSchedule = false;
		ActionFactory.PowerOff(force);
	}

	private void SuspendAction()
	{
		bool force = RuntimeSettings.GetForceSuspend();
		ActionFactory.Suspend(force);
	}

	private void HibernateAction()
	{
		bool force = RuntimeSettings.GetForceHibernate();
		ActionFactory.Hibernate(force);
	}

	private void WakeMachines(Request request)
	{
		try
		{
			// Addresses are split on commas and passed untrimmed. An exception stops the remaining
			// addresses, logs the raw arguments and reports WakeOnLanFailed.
			string[] addresses = request.Arguments.Split(new char[] { ',' });
			foreach (string address in addresses)
			{
				wakeOnLanSender.TryWake(address,
					new Action<string>(message => LogMessage(message)),
					new Action<string>(error => LogMessage(error)));
			}
		}
		catch (Exception ex)
		{
			LogMessage(string.Format(StringResolver.GetString(-3892769), request.Arguments, ex));
			HandleErrorCode(ErrorCode.WakeOnLanFailed, ex);
		}
	}

	private void SendTasks()
	{
		try
		{
			Tasks tasks = DataFactory.GetTasks();
			requestManager.SetTasks(tasks);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void RunTaskAction(string taskName)
	{
		// Task actions reach the scheduled-task object through lazyScheduledTasks.Value, so it is
		// only touched when a task action runs.
		lazyScheduledTasks.Value.RunTask(taskName);
	}

	private void StopTaskAction(string taskName)
	{
		lazyScheduledTasks.Value.StopTask(taskName);
	}
}
