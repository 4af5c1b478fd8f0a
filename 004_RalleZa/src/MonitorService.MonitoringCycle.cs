/*
 * Runs the service's periodic monitoring work and its handshake with the server. A timer tick
 * enters OnTimerElapsed, which pauses the timer and runs RunMonitoringCycle: a long, fixed
 * sequence of notification, inventory, rule and listener steps, each guarded and timed on its own,
 * followed by an optional garbage collection. SyncWithServer sends the agent public key and stores
 * the server's keys, token and retry limits in RuntimeSettings, then calls Authenticate with that
 * token. CollectStatistics gathers CPU, memory, network, drive, port, certificate and URL data
 * into rolling histories and caches. SyncPingResponses and PruneStalePingData keep per-device ping
 * state in line with the configured device list.
 */
#region

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Timers;
using ELLEDEX.Framework.Common;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Security;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Helpers;
using RalleZa.Service.Configuration.Management;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.SystemFields;

#endregion

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
	#region Protected methods

	/// <summary>
	/// Returns true only when a response arrived and either authentication ran or the server
	/// reported a negative R. Null responses and exceptions return false.
	/// </summary>
	private bool SyncWithServer()
	{
		// Guards against overlapping runs. A second caller gets false at once rather than waiting.
		// The flag is cleared in the finally block, so it stays set until Authenticate, called
		// from inside the try, has also returned.
		if (cycleInProgress)
		{
			return false;
		}
		cycleInProgress = true;
		ServerConnection connection = null;
		bool isSynchronized = false;
		try
		{
			// Released in the finally block even when Synchronize throws, and only after any
			// Authenticate call has finished.
			connection = CreateConnection(false, null);
			SyncRequest request = new SyncRequest();
			// K carries the agent public key as Base64 of its UTF-8 bytes. C is an SHA-1 hash over
			// that same Base64 text, so K must be set before C is computed.
			request.K = Convert.ToBase64String(Encoding.UTF8.GetBytes(RuntimeSettings.GetAgentPublicKey()));
			request.C = Encryption.HashStringSHA1(request.K, StringResolver.GetString(-3883224));
			request.V = 2;
			// Cleared before the call so that a failure flag left by an earlier attempt does not
			// outlive this one.
			RuntimeSettings.SyncFailed = false;
			SyncResponse response = connection.Synchronize(request);
			if (response != null)
			{
				isSynchronized = true;
				// A non-null response makes the channel secure by default. Only a negative R below
				// reverses this.
				RuntimeSettings.Secure = true;
				RuntimeSettings.SyncRequired = false;
				if (response.R.HasValue)
				{
					// A negative R means no secure channel: Secure becomes false, key setup is
					// skipped and Authenticate is not called, yet the method still returns true. A
					// value of zero or more becomes the retry limit, e.g. R = 3 allows three
					// counted failures before security is dropped.
					if (response.R.Value < 0)
					{
						RuntimeSettings.Secure = false;
						isSynchronized = false;
					}
					else
					{
						RuntimeSettings.SyncRetryCount = response.R.Value;
					}
				}
				// E lifts the retry limit to int.MaxValue and resets the failure count. This
				// overrides any limit taken from R just above, so a failure never turns off
				// security; on a parse failure the agent is stopped instead.
				if (response.E)
				{
					RuntimeSettings.SyncRetryCount = int.MaxValue;
					RuntimeSettings.SyncFailureCount = 0;
				}
				RuntimeSettings.AgentToken = response.CT;
				if (RuntimeSettings.Secure.HasValue && RuntimeSettings.Secure.Value)
				{
					try
					{
						// The server key arrives as Base64 of UTF-8 text. A null K passes null on
						// instead of failing the decode.
						string erlangPublicKey = response.K == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(response.K));
						// An SV of 0 selects the ERL provider as the default.
						RuntimeSettings.SetServerSecurityProvider(response.SV == 0 ? SecurityProvider.ERL : response.SV, erlangPublicKey);
						// Decoding the symmetric key pair needs the agent's security provider, so
						// this step runs after the server provider is set. A success resets the
						// consecutive agent failure counter.
						RuntimeSettings.SymmetricKeyPair = SymmetricKeyPair.Deserialize(RuntimeSettings.GetAgentSecurityProvider(false), response.AK);
						RuntimeSettings.SyncAgentFailureCount = 0;
					}
					catch (Exception ex)
					{
						// On any parse failure a resync is requested and both failure counters
						// rise. Escalation waits until SyncAgentFailureCount reaches
						// SyncAgentMaxFailureCount.
						RuntimeSettings.SyncRequired = true;
						RuntimeSettings.SyncFailureCount++;

						RuntimeSettings.SyncAgentFailureCount++;
						LogMessage("Syncing failed! Server return Agent Public Key: " + response.K + " which fails to parse as Erlang PublicKey! Exception: " + ex.Message);
						if (RuntimeSettings.SyncAgentFailureCount >= RuntimeSettings.SyncAgentMaxFailureCount)
						{
							HandleErrorCode(ErrorCode.SYNC_FAILED, ex);
							if (response.E)
							{
								LogMessage("Sync Failed: E - Forcefully disable agent - Stopping processing");
								StopAgent();
							}
							else
							{
								// Security is dropped only when the total failure count reaches
								// the retry limit. With R = 3, the third counted failure sets
								// Secure to false and stops requesting resyncs.
								if (RuntimeSettings.SyncFailureCount >= RuntimeSettings.SyncRetryCount)
								{
									RuntimeSettings.SyncRequired = false;
									RuntimeSettings.Secure = false;
									TraceLog.Trace("Syncing Failed! Secured Communications Disabled!!!", ErrorCode.SYNC_FAILED.ToString(), true);
								}
							}
						}
						// A failed key setup returns false without authenticating. The finally
						// block still releases the connection and clears the guard.
						return false;
					}
				}
				if (isSynchronized)
				{
					return Authenticate();
				}
				return true;
			}
		}
		catch (CommunicationException ex)
		{
			LogException(ex);
			// Only communication failures widen the poll interval. Other exceptions are just
			// logged.
			IncreasePollInterval();
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
		finally
		{
			ReleaseConnection(connection);
			cycleInProgress = false;
		}
		// Reached on a null response or after any caught exception.
		return false;
	}

	/// <summary>
	/// Sends the token obtained by SyncWithServer together with the account credentials. Returns
	/// false only when the server reports an error and asks the agent to stop. Every other outcome
	/// returns true, including a null response and a caught exception.
	/// </summary>
	private bool Authenticate()
	{
		ServerConnection connection = CreateConnection(true, null);
		try
		{
			AuthenticateRequest request = new AuthenticateRequest();
			request.CT = RuntimeSettings.AgentToken;
			request.Username = RuntimeSettings.AccountUsername;
			// The password is taken from the connection object rather than from RuntimeSettings.
			request.Password = connection.GetAccountPassword();
			AuthenticateResponse response = connection.Authenticate(request);
			if (response != null)
			{
				// An error without ShouldStop is only logged. Execution falls through, still
				// resets the failure count and applies any server info.
				if (response.IsError)
				{
					LogMessage("Sync authentication response IsError. " + response.ErrorMessage);
					if (response.ShouldStop)
					{
						LogMessage("Sync authentication response ShouldStop. Stopping agent processing.");
						StopAgent();
						return false;
					}
				}
				// A response that did not stop the agent counts as success and clears the sync
				// failure count used by SyncWithServer.
				RuntimeSettings.SyncFailureCount = 0;
				if (response.ServerInfo != null)
				{
					ApplyServerInfo(response.ServerInfo);
				}
			}
		}
		catch (CommunicationException ex)
		{
			LogException(ex);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
		finally
		{
			ReleaseConnection(connection);
		}
		return true;
	}

	#endregion

	#region Private methods

	/// <summary>
	/// Reports a change whenever there is no baseline, or at least 59 seconds have passed since the
	/// last timestamp; otherwise it compares fresh data with the stored hash. Example: last info at
	/// 10:00:00 and now 10:00:30 leads to a hash comparison, while 10:01:00 returns true without
	/// collecting anything.
	/// </summary>
	private bool ComputerInfoChanged()
	{
		if (computerInfoHash == null || !lastInfoTimestamp.HasValue)
		{
			return true;
		}
		if (lastInfoTimestamp.HasValue)
		{
			if ((DateTime.Now - lastInfoTimestamp.Value).TotalSeconds >= 59)
			{
				return true;
			}
		}
		// The current printer state is passed in, so adding or removing a printer can count as a
		// change.
		ComputerInformation computerInformation = DataFactory.GetComputerInformation(false, PrintersManager.HasPrinters());
		return computerInformation.HasChanged(computerInfoHash);
	}

	/// <summary>
	/// Forces a collection only when memory optimisation is on and gcCounter is 0. This method
	/// moves the counter from 0 to 1 and wraps it back to 0 once it reaches 6. Any exception is
	/// swallowed, so this step cannot break the cycle that calls it.
	/// </summary>
	private void CollectGarbageIfNeeded()
	{
		try
		{
			if (RuntimeSettings.OptimizeMemory)
			{
				if (gcCounter == 0)
				{
					GC.Collect();
					gcCounter++;
				}
				if (gcCounter >= 6)
				{
					gcCounter = 0;
				}
			}
		}
		catch
		{
			// ignored
		}
	}

	/// <summary>
	/// Collects every statistic in a fixed order. Each stage is timed and logged only if it takes 2
	/// seconds or more, and the total only if it reaches 4 seconds. An exception skips the
	/// remaining stages, is logged and is reported as STATISTICS_COLLECTION_ERROR.
	/// </summary>
	private void CollectStatistics()
	{
		try
		{
			if (computerStatistics == null)
			{
				computerStatistics = new ComputerStatisticsData();
			}

			DateTime collectStarted = DateTime.Now;
			DateTime collectStartedCollector = DateTime.Now;
			// Runs first because the CPU, memory and network values read below come from this
			// collection.
			ComputerDetails.CollectData(RuntimeSettings.NetworkInterfaces, RuntimeSettings.SyncAllNetworkInterfaces);
			TimeSpan collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - collect took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			//calc average cpu
			cpuHistory.Add(ComputerDetails.CPUUsageOverall);
			// Keeps each history as a rolling window of historyLength entries. With historyLength
			// 10, adding the 11th sample removes the oldest at index 0.
			if (cpuHistory.Count > historyLength)
			{
				cpuHistory.RemoveAt(0);
			}
			// The current overall CPU reading is stored as is; the history list is not averaged
			// here.
			computerStatistics.AverageCPUUsage = ComputerDetails.CPUUsageOverall;

			//calc average memory
			finishedIds.Add(ComputerDetails.UsedMemoryPercentageOverall);
			if (finishedIds.Count > historyLength)
			{
				finishedIds.RemoveAt(0);
			}
			// Free memory is derived as 100 minus used, e.g. 72 percent used gives 28.
			computerStatistics.AverageFreeMemoryPercentage = 100 - ComputerDetails.UsedMemoryPercentageOverall;

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - CPU and Memory cache took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			//calc network performance
			networkHistory.Add(ComputerDetails.GetNetworkStatusesOverall());
			if (networkHistory.Count > historyLength)
			{
				networkHistory.RemoveAt(0);
			}

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - Network Status cache took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			//collect disk information
			if (CachedHardDrives == null)
			{
				CachedHardDrives = new HardDrives();
				CachedHardDrives.Drives = ComputerDetails.GetHardDrives(null);
			}
			else
			{
				//update hard drive info every 60 seconds only
				bool updateDriveInfo = true;
				// Drives are rescanned when no scan time is recorded or at least 60 seconds have
				// passed since the last one. The first build sets no scan time, so the next call
				// rescans.
				if (lastDriveScan.HasValue)
				{
					updateDriveInfo = (DateTime.Now - lastDriveScan.Value).TotalSeconds >= 60;
				}

				if (updateDriveInfo)
				{
					// The lock object stays the same because only its Drives list is replaced.
					// Other code that locks the same object therefore never sees the list in its
					// cleared state.
					lock (CachedHardDrives)
					{
						CachedHardDrives.Drives.Clear();
						CachedHardDrives.Drives = ComputerDetails.GetHardDrives(null);
						lastDriveScan = DateTime.Now;
					}
				}
			}

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - HardDriveInfo took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			//collect port statuses
			if (RuntimeSettings.PortList.Count > 0)
			{
				portChecker.CheckPorts();
			}
			else
			{
				//need to clear any older values if the user removes all the ports to check empty the previous values
				if (portStatuses != null)
				{
					// With no ports configured, old results are cleared and replaced by a fresh
					// PortStatuses, so stale port states are not reported.
					portStatuses.Ports.Clear();
				}
				portStatuses = new PortStatuses(true);
			}

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - PortCheck took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			// Started without timing and not awaited, so its duration is not part of any logged
			// span.
			sslCertificatesChecker.CheckAsync(RuntimeSettings.SSLCertificates, RuntimeSettings.NotificationOnSSLCertificateExpirationDays);

			collectStartedCollector = DateTime.Now;

			//check web urls
			webUrlChecker.Check(RuntimeSettings.Urls);

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - WebUrlChecker took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			RefreshHardwareInfo();

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - EventLog Check took - " + collectSpan.TotalMilliseconds + "(ms)");
			}
			collectStartedCollector = DateTime.Now;

			RefreshMonitoredCounters();

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage("CollectStatistics - Services took - " + collectSpan.TotalMilliseconds + "(ms)");
			}

			// A set skipNextCheck skips the cache collection for one call only, because it is
			// reset further down. If an exception occurs before that reset, the skip carries over
			// to the next call.
			if (!skipNextCheck)
			{
				collectStartedCollector = DateTime.Now;
				ReportStatisticsCache.CollectAll();

				collectSpan = DateTime.Now - collectStartedCollector;
				if (collectSpan.TotalSeconds >= 2)
				{
					LogMessage("CollectStatistics - Wmi Check took - " + collectSpan.TotalMilliseconds + "(ms)");
				}
			}
			else
			{
				LogMessage("Skipping WmiChecker.CheckWmiAsync for IsFullSync");
			}

			collectStartedCollector = DateTime.Now;

			AddonManager.RequestShutdown();

			collectSpan = DateTime.Now - collectStartedCollector;
			if (collectSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884671) + collectSpan.TotalMilliseconds + "(ms)");
			}
			skipNextCheck = false;

			TimeSpan collectTotalSpan = DateTime.Now - collectStarted;
			if (collectTotalSpan.TotalSeconds >= 4)
			{
				LogMessage("CollectStatistics - Total - " + collectTotalSpan.TotalMilliseconds + "(ms)");
			}

			// Runs the deferred service host whenever cycleCounter is a multiple of 12, including
			// 0. The counter is not changed in this method.
			if (cycleCounter % 12 == 0)
			{
				GetDeferredServiceHost().RunAsync(cancellationSource.Token);
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
			HandleErrorCode(ErrorCode.STATISTICS_COLLECTION_ERROR, ex);
		}
	}

	/// <summary>
	/// The inTimerTick flag and the disabled timer together stop ticks from overlapping or piling
	/// up while a cycle runs. The timer is enabled again after the cycle. Exceptions are swallowed,
	/// and the flag is always cleared in the finally block.
	/// </summary>
	private void OnTimerElapsed(object sender, ElapsedEventArgs e)
	{
		//ensure that a the same handler method is not executed
		//very quickly after the first execution of same handler method
		if (inTimerTick)
		{
			return;
		}
		try
		{
			inTimerTick = true;

			// Turned off before the cycle so that a cycle longer than the interval does not
			// trigger more ticks.
			timer.Enabled = false;
			RunMonitoringCycle();
			timer.Enabled = true;

		}
		catch
		{
			//silent
		}
		finally
		{
			inTimerTick = false;
		}
	}

	/// <summary>
	/// Sends one reboot-required notification per configured notification when the system reports a
	/// pending reboot. With no configurations it returns before querying the reboot indicator.
	/// </summary>
	private void SendRebootNotifications()
	{
		NotificationConfiguration[] notConfigs = RuntimeSettings.GetPrioritySendNotificationOnRebootRequired();

		if (notConfigs.Length == 0)
		{
			return;
		}
		var rebootIndicator = SystemInfoHelper.GetRebootIndicator();
		if (rebootIndicator != RebootIndicatorType.None)
		{
			foreach (NotificationConfiguration notConfig in notConfigs)
			{
				// The indicator's name becomes a message parameter, so the notification states why
				// a reboot is pending.
				NotificationMessage notMessage = new NotificationMessage(NotificationTemplate.Message_REBOOT_REQUIRED, RuntimeSettings.ComputerName, RuntimeSettings.GroupName, rebootIndicator.ToString());

				Notification notEvent = NotificationsHelpers.CreateNotification(NotificationType.REBOOT_REQUIRED, notConfig);
				notEvent.FillParameters(new PendingRebootNotification(rebootIndicator));
				notEvent.AddTitle(notMessage);
				notEvent.AddMessage(notMessage);
				ShouldNotify(notEvent, false);
			}
		}
	}

	// ReSharper disable once CyclomaticComplexity
	private void RunMonitoringCycle()
	{
		try
		{
			// A cancelled service or a shutting-down OS ends the cycle early. This return also
			// skips the garbage collection step at the end.
			if (IsCancelled() || Environment.HasShutdownStarted)
			{
				return;
			}

			// The outer start time feeds the total logged at 4 seconds or more. The per-step start
			// time is reset before each step and logged at 2 seconds or more.
			DateTime mainOnTimerStarted = DateTime.Now;
			DateTime onTimerStarted = DateTime.Now;
			try
			{
				// Each step has its own try/catch, so a failing step is logged and the later steps
				// still run.
				SendRebootNotifications();
			}
			catch (Exception ex)
			{
				LogMessage("Marking CheckPendingRebootNotification Failed! - " + ex);
			}
			try
			{
				SyncPingResponses();
			}
			catch (Exception ex)
			{
				LogMessage("Marking CheckRebootPurgeRebootedComputers Failed! - " + ex);
			}
			TimeSpan onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage("ontimerImpl - CheckRebootedComputerForDeletion took - " + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyFailedServices();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884988) + ex);
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyStoppedServices();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884906) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884828) + onTimerSpan.TotalMilliseconds + "(ms)");
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884234) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			// These three calls have no guard of their own. An exception here goes to the outer
			// catch and skips every remaining step of this cycle.
			commandQueue.Restart();
			alertSender.Run();
			statusPoller.ResetCollector();

			onTimerStarted = DateTime.Now;
			try
			{
				LowStorageNotifier.CheckDiskLowStorage();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884276) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884200) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				LowStorageNotifier.CheckLowStorage();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884112) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884156) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifySmartFailures();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884076) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884507) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyUserSessionChanges();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884430) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884467) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyInaccessiblePorts();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884380) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3884302) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				serviceInventory.Reload();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3884332) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898077) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyStoppedIisComponents();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3898108) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898021) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				UpdateAdLockNotifications();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3898046) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897950) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				NotifyHardwareThresholds();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897974) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897876) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				CheckForUpdatesIfDue();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897906) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898343) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				EvaluatePerformanceCounterConditions();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3898256) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898298) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				CheckInstalledApplicationChanges();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3898212) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898144) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				computerTasks.Reset();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897552) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897591) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				EvaluateRules();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897494) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897521) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				UpdateSnmpState();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897420) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897462) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				CheckBackupNotifications();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897360) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897403) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				UpdateSecurityCenterMonitoring();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897838) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897740) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				RunPluginChecks();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897770) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897687) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				RefreshTrayIcon();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3897708) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3897640) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				UpdateSyslogTimer(true);
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3899088) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3899134) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				ConfigureFileWatchers();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3899036) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3898963) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				AddonManager.PublishStatusOnce();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3898882) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3899331) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				StartListening();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3899388) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3899320) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				ApplyDiscoverySettings();
			}
			catch (Exception ex)
			{
				LogMessage(StringResolver.GetString(-3899232) + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage(StringResolver.GetString(-3899157) + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				// The first cycle only records the time. From then on, each time 15 minutes of UTC
				// time have passed, the time is reset and a status refresh is requested.
				if (lastCleanupTime.HasValue)
				{
					if ((DateTime.UtcNow - lastCleanupTime.Value).TotalMinutes >= 15)
					{
						LogMessage("Last Listener Agent update cycle took more than 15 minutes - will update agents for listener");
						lastCleanupTime = DateTime.UtcNow;
						AddonManager.RequestStatusRefresh();
					}
				}
				else if (!lastCleanupTime.HasValue)
				{
					//need to do the initial entry here
					lastCleanupTime = DateTime.UtcNow;
				}
			}
			catch (Exception ex)
			{
				LogMessage("ontimerImpl - IsListener Task Update Agent Token returned exception - " + ex);
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage("ontimerImpl - Listener Task update agent token took - " + onTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				// The handler may be null, in which case this step does nothing.
				trackableCommandHandler?.RemoveOldEntries();
			}
			catch (Exception ex)
			{
				LogMessage($"ontimerImpl - PurgeTrackableCommandResults returned exception - {ex}");
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage($"ontimerImpl - Listener Task PurgeTrackableCommandResults took - {onTimerSpan.TotalMilliseconds}(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				// A new notifier is built each cycle with the shared orchestrator. Its Update runs
				// on a separate task that is not awaited, so its duration is not in the timing and
				// its exceptions are not caught here.
				DeviceNotifier deviceNotifier = new DeviceNotifier();
				deviceNotifier.Orchestrator = EnsureNetworkOrchestrator();
				if (deviceNotifier.Orchestrator.HasDevices)
				{
					Task.Factory.StartNew(deviceNotifier.Update);
				}
			}
			catch (Exception ex)
			{
				LogMessage($"ontimerImpl - PurgeTrackableCommandResults returned exception - {ex}");
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage($"ontimerImpl - Listener Task PurgeTrackableCommandResults took - {onTimerSpan.TotalMilliseconds}(ms)");
			}
			// The main total is measured before the configuration sync, so that step is not
			// counted in the total.
			TimeSpan mainOnTimerSpan = DateTime.Now - mainOnTimerStarted;
			if (mainOnTimerSpan.TotalSeconds >= 4)
			{
				LogMessage("ontimerImpl - Main took - " + mainOnTimerSpan.TotalMilliseconds + "(ms)");
			}

			onTimerStarted = DateTime.Now;
			try
			{
				ComputerConfigurationSync.RunComputerConfigurationSync();
			}
			catch (Exception ex)
			{
				LogMessage($"ontimerImpl - GlobalPropertiesCacheForExpressions.TryClear() returned exception - {ex}");
			}
			onTimerSpan = DateTime.Now - onTimerStarted;
			if (onTimerSpan.TotalSeconds >= 2)
			{
				LogMessage($"ontimerImpl - GlobalPropertiesCacheForExpressions.TryClear() took - {onTimerSpan.TotalMilliseconds}(ms)");
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
			HandleErrorCode(ErrorCode.ON_TIMER_ERROR, ex);
		}
		// Runs after the outer try, so a cycle that ended in an error still gets its garbage
		// collection check.
		CollectGarbageIfNeeded();
	}

	/// <summary>
	/// Keeps one PingResult per configured device key while device ping notifications are on.
	/// Existing entries are refreshed and restarted, and new ones are created and subscribed to
	/// RecordPingResult. When the setting is off, all state is torn down. Everything, including
	/// pruning, runs under the table's SyncRoot lock.
	/// </summary>
	private void SyncPingResponses()
	{
		lock (pingResults2.SyncRoot)
		{
			if (RuntimeSettings.SendNotificationOnDevicesPingResponses)
			{
				List<PingResponse> devicesPingResponses = RuntimeSettings.DevicesPingResponses;
				foreach (PingResponse devicePingResponse in devicesPingResponses)
				{
					PingResult pingResult = null;
					if (pingResults2.ContainsKey(devicePingResponse.GetKey()))
					{
						// Reusing the existing entry keeps its reply subscription and any state it
						// holds, instead of subscribing a second handler.
						pingResult = (PingResult)pingResults2[devicePingResponse.GetKey()];
					}
					if (pingResult == null)
					{
						pingResult = new PingResult(devicePingResponse);
						pingResult.OnReply += RecordPingResult;
						pingResults2[devicePingResponse.GetKey()] = pingResult;

					}
					else
					{
						pingResult.RefreshPingResponse(devicePingResponse);
					}
					// Called every cycle for new and existing entries alike.
					pingResult.Start();
				}
			}
			else
			{
				foreach (PingResult runningPingResult in pingResults2.Values)
				{
					// Unsubscribing before Dispose stops replies that are already in flight from
					// recording into the maps cleared below.
					runningPingResult.OnReply -= RecordPingResult;
					runningPingResult.Dispose();
				}
				latencySamples.Clear();
				pingResults2.Clear();
				deviceLastSeen.Clear();
				deviceLastReply.Clear();
				deviceState.Clear();
				deviceLastAlert.Clear();
				errorNotificationIds.Clear();
				recoveryNotificationIds.Clear();
			}

			PruneStalePingData();
		}
	}

	/// <summary>
	/// Removes ping and latency entries whose keys no longer match any configured device, and
	/// clears them all when notifications are off. Exceptions are logged rather than passed to
	/// SyncPingResponses.
	/// </summary>
	private void PruneStalePingData()
	{
		try
		{
			if (RuntimeSettings.SendNotificationOnDevicesPingResponses)
			{
				if (pingResults != null)
				{
					// Stale keys are gathered first and removed afterwards, because removing
					// entries while enumerating the keys could fail. Each key is compared with
					// every configured device, so the cost grows with keys times devices.
					List<string> keys = new List<string>();
					foreach (string key in pingResults.GetKeys())
					{
						bool found = false;
						foreach (PingResponse devicePingResponse in RuntimeSettings.DevicesPingResponses)
						{
							if (key == devicePingResponse.GetKey())
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							keys.Add(key);
						}
					}

					foreach (string key in keys)
					{
						pingResults.Remove(key);
					}
				}

				if (latencySamples != null)
				{
					List<string> keys = new List<string>();
					foreach (string key in latencySamples.GetKeys())
					{
						bool found = false;
						foreach (PingResponse devicePingResponse in RuntimeSettings.DevicesPingResponses)
						{
							if (key == devicePingResponse.GetKey())
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							keys.Add(key);
						}
					}

					foreach (string key in keys)
					{
						latencySamples.Remove(key);
					}
				}
			}
			else
			{
				// With notifications off, the same four collections that SyncPingResponses clears
				// are emptied here as well, each after a null check.
				if (pingResults != null)
				{
					pingResults.Clear();
				}
				if (latencySamples != null)
				{
					latencySamples.Clear();
				}
				if (errorNotificationIds != null)
				{
					errorNotificationIds.Clear();
				}
				if (recoveryNotificationIds != null)
				{
					recoveryNotificationIds.Clear();
				}
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	#endregion
}
