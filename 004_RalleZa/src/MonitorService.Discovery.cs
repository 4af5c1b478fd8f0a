/*
 * Runs the service's ad hoc script, automatic discovery and network monitoring discovery requests,
 * mostly on background tasks that log failures instead of throwing. Helpers such as the script
 * runner, the two discovery managers and the two status publishers are created lazily on first use
 * and kept in fields. Discovery managers raise StatusUpdateRequested, which is forwarded to a
 * publisher that reports status through requestManager. Automatic discovery repeats as a chain:
 * StartDiscovery sets discoveryScanPending and starts a scan, OnDiscoveryScanEnded re-arms
 * discoveryTimer, and OnDiscoveryTimerElapsed stops the timer and calls StartDiscovery again.
 * ApplyDiscoverySettings and the Release methods break this chain by clearing the pending flag,
 * stopping timers, unhooking events and disposing managers.
 */
using RalleZa.Types.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Google.Protobuf;
using RalleZa.Service.Configuration;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Types;
using RalleZa.Types.Unexpected;
using RalleZa.Types.ActiveDirectory;
using RalleZa.Types.ActiveDirectory.Extensions;
using RalleZa.Service.Configuration.Discovery;
using RalleZa.CommonWrapper.Helpers;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;

public sealed partial class MonitorService : System.ServiceProcess.ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
	#region Private Handlers for Executing Commands Pending on The Agent and The Service

	/// <summary>
	/// Handler for "AutomationExecuteAdHocScript" request type.
	/// </summary>
	/// <param name="e">The request</param>
	private void StartAdHocScript(Request e)
	{
		// The request is copied to a local so the background task uses this reference.
		var requestCopy = e;

		// The handler returns at once, and any failure inside the task is only logged.
		Task.Factory.StartNew(() =>
		{
			try
			{
				// A null result from deserialization is turned into an exception so that it is
				// logged like any other failure.
				var parameters = AutomationExecuteAdHocScriptParameters.Deserialize(requestCopy.Arguments);
				
				if (parameters == null)
				{
					throw new Exception("Could not deserialize AutomationExecuteAdHocScriptParameters!");
				}

                // The script data is found by script UUID, account id and execution id, and a null
                // result means the UUID is unknown for that account.
                var scriptData = requestManager.GetAutomationAdHocScriptData(parameters.ScriptUUID,
					parameters.AccountId, parameters.ExecutionId);

				if (scriptData == null)
				{
                    throw new Exception($"Unknown Ad Hoc Script UUID: {parameters.ScriptUUID} for account Id: {parameters.AccountId}");
				}

				var scriptRunner = GetAdHocScriptRunner();
				if (scriptRunner == null)
				{
					throw new Exception("Script runner is not initiated!");
				}

				// The result of the run reaches the server through the callback that
				// GetAdHocScriptRunner passes to the runner, not through this call.
				scriptRunner.RunScript(scriptData, parameters);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}
	
	/// <summary>
	/// Handler for "AutomationStopAdHocExecution" request type.
	/// </summary>
	/// <param name="e">The request</param>
	private void StopAdHocScript(Request e)
	{
		var requestCopy = e;

		Task.Factory.StartNew(() =>
		{
			try
			{
				var parameters = AutomationStopAdHocExecutionParameters.Deserialize(requestCopy.Arguments);
				if (parameters == null)
				{
                    throw new Exception("Could not deserialize AutomationExecuteAdHocScriptParameters!");
				}

				var scriptRunner = GetAdHocScriptRunner();
				if (scriptRunner == null)
				{
					throw new Exception("Script runner is not initiated!");
				}

				// Stopping goes through the same shared runner that started the script.
				scriptRunner.StopScript(parameters);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}
	
	/// <summary>
	/// Returns the single runner held in adHocScriptRunner, creating it on the first call.
	/// </summary>
	internal AdHocScriptRunner GetAdHocScriptRunner()
	{
		// Initialize AdHocScriptRunner on first use
		if (adHocScriptRunner == null)
		{
            // The callback submits each execution result for its account through requestManager,
            // and a null result raises ArgumentNullException inside the callback.
            adHocScriptRunner = new AdHocScriptRunner(runtimeSettings, 
				(e, accountId) =>
				{
					if (e == null)
					{
                        throw new ArgumentNullException(nameof(e), "Ad Hoc script execution result cannot be null!");
					}
					// Submit Ad Hoc script's execution result to our web service
					requestManager.SetAutomationAdHocExecutionResult(e, accountId);
				},
				userServer);
		}

		return adHocScriptRunner;
	}

	private void DisposeAdHocScriptRunner()
	{
		try
		{
			LogMessage("Stopping any currently executing Ad Hoc scripts...");
			// Any exception while disposing is swallowed so that shutdown can continue.
			GetAdHocScriptRunner()?.Dispose();
			LogMessage("Done stopping Ad Hoc scripts...");
		}
		catch { }
	}
	
	/// <summary>
	/// Creates the probe helper if enabled.
	/// </summary>
	private void EnsureProbeHelper()
	{
		// No probe helper is created unless the feature gate is configured.
		if (!featureGate.IsConfigured())
		{
			return;
		}

		if (probeHelper == null)
		{
			try
			{
				// A constructor failure is logged and leaves probeHelper null, so the next call
				// tries again.
				probeHelper = new CliServerHost();
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		}
	}
	#endregion

	#region Private methods
	/// <summary>
	/// The discovery timer is treated as one-shot: it is stopped on every tick and is started again
	/// only by OnDiscoveryScanEnded.
	/// </summary>
	private void OnDiscoveryTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		try
		{
			discoveryTimer.Stop();
			// If the pending flag was cleared while the timer ran, the tick does nothing.
			if (!discoveryScanPending)
			{
				return;
			}

			
			StartDiscovery();
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void StartDiscoveryAsync()
	{
		// Runs StartDiscovery on a pool task so the caller is not blocked.
		Task.Factory.StartNew(StartDiscovery);
	}

	private void StartDiscovery()
	{
		try
		{
			// Stopping the timer first keeps a tick from starting another scan while this one is
			// being set up; a timer that is already disposed is ignored.
			if (discoveryTimer != null && discoveryTimer.Enabled)
			{
				discoveryTimer.Stop();
			}
		}
		catch (ObjectDisposedException)
		{
		}
		catch (Exception ex)
		{
			LogMessage("[StopDiscoveryScan] " + ex);
		}

		try
		{
			// When discovery is disabled the exception is caught below and only logged.
			if (!RuntimeSettings.DiscoveryEnabled)
			{
				throw new Exception("Automatic discovery is disabled. Scan is not executed!");
			}

			var discoveryManager = GetDiscoveryManager();
			if (discoveryManager == null)
			{
				throw new Exception("Failed to get discovery manager! Discovery scan can not be started!");
			}

			// If a scan is already running, nothing new is started.
			if (discoveryManager.IsDiscovering)
			{
				LogMessage("Stopping automatic discovery scan...");
				return;
			}

			LogMessage("Automatic discovery scan is already stopped.");
			// The flag is set before Start so that OnDiscoveryScanEnded re-arms the timer when
			// this scan finishes.
			discoveryScanPending = true;
			discoveryManager.Start();
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void ReleaseDiscoveryManager()
	{
		try
		{
			// Clearing the flag first keeps OnDiscoveryScanEnded from starting the timer again
			// during release.
			discoveryScanPending = false;
			if (discoveryTimer != null)
			{
				discoveryTimer.Stop();
				discoveryTimer.Dispose();
			}
		}
		catch
		{
			// We ignore all exceptions here
		}

		try
		{
			if (discoveryManager != null)
			{
				// Handlers are detached before Dispose so the disposed manager no longer calls
				// back into the service.
				discoveryManager.StatusUpdateRequested -= RequestDiscoveryStatusUpdate;
				discoveryManager.DiscoveryScanEnded -= OnDiscoveryScanEnded;
				// Errors in each of the two release blocks are ignored separately, so a timer
				// failure does not stop the manager from being disposed.
				discoveryStatusPublisher?.UnregisterStatusRequester((IDiscoveryStatusRequester)discoveryManager);
				((IDisposable)discoveryManager).Dispose();
			}
		}
		catch
		{
			// We ignore all exceptions here
		}
	}
	#endregion

	#region Automatic Discovery

	/// <summary>
	/// Requests system discovery manager to provide status (Accesss: Probe -> Server)
	/// </summary>
	private void PushDiscoveryProbeStatus()
	{
		// When discovery is disabled, this returns without starting a task.
		if (!RuntimeSettings.DiscoveryEnabled)
		{
			LogMessage("[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatus] SKIPPED - Automatic discovery is not enabled!");
			return;
		}
			
		Task.Factory.StartNew(() =>
		{
			// Makes up to three attempts; only a thrown exception leads to another try. For
			// example, failures on the first two attempts and success on the third make three
			// calls to GetDiscoveryProbeStatus.
			var tryCount = 0;
			var maxTryCount = 3;

			while (tryCount < maxTryCount)
			{
				try
				{
					var status = GetDiscoveryProbeStatus();
					if (status == null)
					{
						LogMessage($"[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatus] SKIPPED - GetDiscoveredProbeStatus returned null!");
						// A null status means discovery is cancelled or disabled, so this stops
						// without retrying.
						break;
					}

					requestManager.SetDiscoveryProbeStatus(status);
				}
				catch (Exception ex)
				{
                    LogException(ex);
					++tryCount;
					continue;
				}

				// Reached after a successful send, which ends the loop.
				break;
			}
		});
	}
	
	/// <summary>
	/// Requests system discovery manager to provide status (Accesss: Probe -> Server)
	/// </summary>
	private void PushDiscoveryProbeStatusDetails(Request e)
	{
		if (!RuntimeSettings.DiscoveryEnabled)
		{
			LogMessage("[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatusDetails] SKIPPED - Automatic discovery is not enabled!");
			return;
		}

		Task.Factory.StartNew(() =>
		{
			var tryCount = 0;
			var maxTryCount = 3;

			while (tryCount < maxTryCount)
			{
				try
				{
					// Both managers are checked first, so a missing one counts as a failed attempt
					// and is retried, up to three attempts in all.
					var discoveryManager = GetDiscoveryManager();
					if (discoveryManager == null)
					{
						throw new Exception("[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatusDetails] Failed to get discovery manager! Discovery scan can not be started!");
					}

					var deploymentManager = EnsureDeploymentManager();
					if (deploymentManager == null)
					{
						throw new Exception("[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatusDetails] Failed to get active directory manager!");
					}

					var status = GetDiscoveryProbeStatus();
					if (status == null)
					{
						throw new Exception("[RequestReceiver] [OnDiscoveryRequestDiscoveryProbeStatusDetails] Failed to get Discovery Status!");
					}

					// A null list from either manager is replaced by an empty list so the merge
					// below always has two sequences.
					var discoveredSystems = discoveryManager.GetDiscoveredSystems(true) ?? new List<DiscoveredSystem>();
					var deployedSystems = deploymentManager.GetDiscoveredSystems() ?? new List<DiscoveredSystem>();
					// Replace properties from existing deployed systems
					discoveredSystems.All(arg =>
					{
						// The lambda passed to All always returns true, so All visits every
						// discovered system and is used only to copy LastUpdate and
						// DeploymentProgress from the deployed entry that compares equal with ==.
						var discoveredSystem = arg;
						var systemToUpdate = deployedSystems.FirstOrDefault(deployedSystem =>
						{
							return deployedSystem == discoveredSystem;
						});

						if (systemToUpdate != null)
						{
							discoveredSystem.LastUpdate = systemToUpdate.LastUpdate;
							discoveredSystem.DeploymentProgress = systemToUpdate.DeploymentProgress;
						}

						return true;
					});
					// Merge discovered and deployed systems
					var systems = discoveredSystems.Union(deployedSystems).OrderByDescending(discoveredSystem => discoveredSystem.LastUpdate).ThenByDescending(discoveredSystem => discoveredSystem.FirstSeen).ToList();
					// Before this, both lists were merged with Union and sorted by LastUpdate,
					// newest first, then by FirstSeen; the merged list and the probe status are
					// sent together.
					var systemsDetails = new DiscoveryProbeStatusDetails(systems, status);
					requestManager.SetDiscoveryProbeStatusDetails(systemsDetails);
				}
				catch (Exception ex)
				{
                    LogException(ex);
					++tryCount;
					continue;
				}

				break;
			}
		});
	}
	#endregion

	#region Network Monitoring Discovery

	/// <summary>
	/// Network monitoring counts as supported only when the data factory supports the probe and at
	/// least one network is configured.
	/// </summary>
	private bool IsNetworkMonitoringSupported()
	{
		if (!DataFactory.IsNetworkMonitoringProbeSupported())
		{
			return false;
		}

		var networks = GetNetworksSettings(false);

		return networks.Count > 0;
	}

	private void StartNetworkDiscovery()
	{
		try
		{
			// The cleanup timer is stopped before a network scan starts;
			// OnNetworkDiscoveryScanEnded may start it again.
			if (cleanupTimer != null && cleanupTimer.Enabled)
			cleanupTimer.Stop();
		}
		catch (ObjectDisposedException)
		{
		}
		catch (Exception ex)
		{
			LogMessage("[StopNetworkMonitoringDiscoveryScan] " + ex);
		}

		try
		{
			if (!IsNetworkMonitoringSupported())
			{
				return;
			}

			// A network refresh command is queued before the discovery manager is created or
			// started.
			ProcessCommandAsync(AgentTask.RefreshNetworks, GetCancellationToken());

			var discoveryManager = GetNetworkMonitoringDiscoveryManager();
			if (discoveryManager == null)
			{
				return;
			}

			// A scan that is already running is left alone and no second one is started.
			if (discoveryManager.IsDiscovering)
			{
				LogMessage("Stopping probes discovery scan...");
				return;
			}

			LogMessage("Probe discovery scan is already stopped.");
			discoveryManager.Start();
		}
		catch (Exception ex)
		{
            LogException(ex);
		}
	}

	private void StopNetworkDiscovery()
	{
		// Stops a running network scan on a background task; if no manager can be created, nothing
		// happens.
		Task.Factory.StartNew(() =>
		{
			try
			{
				var discoveryManager = GetNetworkMonitoringDiscoveryManager();
				if (discoveryManager == null)
				{
					return;
				}

				if (discoveryManager.IsDiscovering)
				{
					discoveryManager.Stop();
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}

	/// <summary>
	/// Disposes the discovery manager, top that, stops the timer
	/// If the timer is already disposed, it will not throw an exception
	/// </summary>
	private void ReleaseNetworkDiscoveryManager()
	{
		try
		{
			if (cleanupTimer != null)
			{
				cleanupTimer.Stop();
				cleanupTimer.Dispose();
			}
		}
		catch
		{
			// We ignore all exceptions here
		}

		try
		{
			if (networkDiscoveryManager != null)
			{
				// All three handlers that GetNetworkMonitoringDiscoveryManager attached are
				// detached before the manager is disposed.
				networkDiscoveryManager.StatusUpdateRequested -= OnNetworkStatusUpdateRequested;
				networkDiscoveryManager.DeviceIPAddressChanged -= OnDeviceIPAddressChanged;
				networkDiscoveryManager.DiscoveryScanEnded -= OnNetworkDiscoveryScanEnded;
				networkStatusPublisher?.UnregisterStatusRequester((IDiscoveryStatusRequester)networkDiscoveryManager);
				((IDisposable)networkDiscoveryManager).Dispose();
			}
		}
		catch
		{
			// We ignore all exceptions here
		}
	}

	private void PushNetworkProbeStatus(Request e)
	{
		if (!IsNetworkMonitoringSupported())
		{
			LogMessage("Network monitoring is not supported. Probe status is not sent.");
			return;
		}

		Task.Factory.StartNew(() =>
		{
			try
			{
				// Retry.Do receives the work with a 300 ms interval and a count of 3; a null
				// status returns normally, so it is logged rather than thrown.
				Retry.Do(() =>
				{
					var status = GetNetworkMonitoringProbeStatus();
					if (status == null)
					{
						LogMessage("Network monitoring probe status is not available. Probe status is not sent.");
						return;
					}

					requestManager.SetNetworkMonitoringProbeStatus(status);
				}, TimeSpan.FromMilliseconds(300), 3, false, null);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}

	private void PushNetworkProbeStatusDetails(Request e)
	{
		if (!IsNetworkMonitoringSupported())
		{
			LogMessage("Network monitoring is not supported. Probe status details are not sent.");
			return;
		}

		Task.Factory.StartNew(() =>
		{
			try
			{
				Retry.Do(() =>
				{
					// Failures anywhere in this block, including a missing manager, go through
					// Retry.Do.
					var discoveryManager = GetNetworkMonitoringDiscoveryManager();
					if (discoveryManager == null)
					{
						throw new Exception("Failed to get network monitoring discovery manager!");
					}

					// Unlike the automatic discovery path, the status, the systems list and the
					// topology map here all come from the network monitoring manager.
					var status = discoveryManager.GetProbeStatus(false);
					var discoveredSystems = discoveryManager.GetDiscoveredSystems(false) ?? new List<DiscoveredSystem>();
					var settings = GetDiscoveryProbeSettings(true);
					// The topology map call gets false when SupportedFeatures has not been set
					// yet.
					var details = new NetworkMonitoringProbeStatusDetails(status, IsNetworkMonitoringSupported(),
						discoveryManager.GetNetworkGlueTopologyMap(SupportedFeatures?.TopologyTreeView ?? false), discoveredSystems, settings);
					requestManager.SetNetworkMonitoringProbeStatusDetails(details);
				}, TimeSpan.FromMilliseconds(300), 3, false, null);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}
	#endregion

	private void ScanNetworkDevices(Request e)
	{
		// Only the first decoded argument is used, as a device id; with no arguments the id stays
		// null.
		var arguments = e.Arguments.DecodeArguments();
		string deviceId = null;
		if ((arguments != null ? arguments.Length : 0) > 0)
		{
			deviceId = arguments[0];
		}

		// The report runs asynchronously and delivers its events through ReportUnexpectedEvent.
		UnexpectedEventReporter.GetInstance().ReportAsync(deviceId, RuntimeSettings.ComputerIdentifier, new Action<Event>(ReportUnexpectedEvent));
	}

	private void ApplySupportedFeatures(string features)
	{
		// An empty or whitespace string keeps the current SupportedFeatures.
		if (string.IsNullOrWhiteSpace(features))
		{
			return;
		}

		try
		{
			// If parsing or a later step throws, the exception is only logged, and any assignments
			// made before it remain in effect.
			SupportedFeatures = ServerSupportedFeatures.Parse(features);
			RuntimeSettings.AgentLegacyMode = SupportedFeatures.IsAgentLegacyMode;
			GetDeferredServiceHost().ApplyFeatureFlag(SupportedFeatures.ObveniaEdrSupported);
			GetBackgroundCheckHost().SetIntegrationStatus(SupportedFeatures.ObveniaEndpointBackupSupported);
			GetLifetimeScopeHolder().SetEnabled(SupportedFeatures.BitdefenderNewIntegrationSupported);
		}
		catch (Exception ex)
		{
			LogMessage("Failed to apply server supported features: " + ex.ToString());
		}
	}

	private void ApplyDiscoverySettings()
	{
		try
		{
			// Three cases are handled: discovery is on and automatic scanning is off, so the timer
			// is stopped; discovery is on and no scan is pending, so one is started; discovery is
			// off, so all discovery state is torn down.
			if (RuntimeSettings.DiscoveryEnabled)
			{
				if (RuntimeSettings.DisableAutomaticDiscoveryScan)
				{
					if (discoveryTimer.Enabled)
					{
						discoveryScanPending = false;
						LogMessage("Automatic discovery scan is disabled. Stopping the discovery timer...");
						discoveryTimer.Stop();
					}
				}
				else if (!discoveryScanPending)
				{
					LogMessage("Automatic discovery scan is enabled. Starting the discovery scan...");
					// The flag is set here, before StartDiscovery runs on the pool thread, so a
					// second call meanwhile does not queue another scan.
					discoveryScanPending = true;
					ThreadPool.QueueUserWorkItem(state =>
					{
						try
						{
							StartDiscovery();
						}
						catch (Exception ex)
						{
							LogException(ex);
						}
					});
				}
			}
			else
			{
				// Clearing the flag before stopping the timer keeps OnDiscoveryScanEnded from
				// restarting it.
				discoveryScanPending = false;
				if (discoveryTimer.Enabled)
				{
					LogMessage("Automatic discovery is disabled. Stopping the discovery timer...");
					discoveryTimer.Stop();
				}

				if (discoveryManager != null)
				{
					try
					{
						// The field is cleared before the manager is disposed, so later code sees
						// no manager, and GetDiscoveryManager does not create one while
						// DiscoveryEnabled is false.
						var manager = discoveryManager;
						discoveryManager = null;
						GetDiscoveryStatusPublisher()?.UnregisterStatusRequester((IDiscoveryStatusRequester)manager);
						manager.StatusUpdateRequested -= RequestDiscoveryStatusUpdate;
						manager.DiscoveryScanEnded -= OnDiscoveryScanEnded;
						((IDisposable)manager).Dispose();
					}
					catch (Exception ex)
					{
						LogException(ex);
					}
				}

				if (deploymentManager != null)
				{
					try
					{
						// The deployment manager is torn down in the same order: clear the field,
						// unregister it from the publisher, remove its handler, then dispose it.
						var deployment = deploymentManager;
						deploymentManager = null;
						GetDiscoveryStatusPublisher()?.UnregisterStatusRequester((IDiscoveryStatusRequester)deployment);
						deployment.RemoveStatusChangedHandler(RequestDiscoveryStatusUpdate);
						deployment.Dispose();
					}
					catch (Exception ex)
					{
						LogException(ex);
					}
				}

				// The stored lists of deployed and discovered systems are cleared as well.
				RuntimeSettings.PersistedDeployedSystems = null;
				RuntimeSettings.PersistedDiscoveredSystems = null;
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void EnableDiscovery(Request e)
	{
		try
		{
			// Does nothing when discovery is already enabled; unlike DisableDiscovery, this runs
			// on the caller's thread.
			if (!RuntimeSettings.DiscoveryEnabled)
			{
				LogMessage("Enabling automatic discovery...");
				RuntimeSettings.DiscoveryEnabled = true;
				ApplyDiscoverySettings();
			}
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void DisableDiscovery(Request e)
	{
		// Disabling runs on a background task and does nothing if discovery is already off.
		Task.Factory.StartNew(() =>
		{
			try
			{
				if (RuntimeSettings.DiscoveryEnabled)
				{
					LogMessage("Disabling automatic discovery...");
					RuntimeSettings.DiscoveryEnabled = false;
					// Auto deployment is switched off in the stored Active Directory settings
					// before ApplyDiscoverySettings tears discovery down.
					DisableActiveDirectoryAutoDeployment();
					ApplyDiscoverySettings();
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		});
	}

	private void DisableActiveDirectoryAutoDeployment()
	{
		// The stored settings bytes are converted to a settings object, changed, and written back
		// with ToByteArray; if the conversion gives null, the stored bytes are not changed.
		var settingsData = RuntimeSettings.ActiveDirectoryDiscoverySettings;
		var settings = settingsData.ToActiveDirectoryDiscoverySettings();
		if (settings != null)
		{
			settings.DisableAutoDeployment();
			RuntimeSettings.ActiveDirectoryDiscoverySettings = settings.ToByteArray();
		}
	}

	private void RequestDiscoveryStatusUpdate()
	{
		try
		{
			var publisher = GetDiscoveryStatusPublisher();
			if (publisher == null)
			{
				throw new Exception("Failed to get discovery status publisher!");
			}

			publisher.RequestStatusUpdate();
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private void OnDiscoveryScanEnded()
	{
		try
		{
			// The timer is started again only when a scan is pending, the service is not cancelled
			// and the timer exists and is stopped, so it is never started twice.
			if (discoveryScanPending && !IsCancelled() && discoveryTimer != null && !discoveryTimer.Enabled)
			{
				if (!RuntimeSettings.DisableAutomaticDiscoveryScan)
				{
					discoveryTimer.Start();
				}
				else
				{
					// With automatic scanning disabled, the chain ends here by clearing the
					// pending flag.
					discoveryScanPending = false;
				}
			}
		}
		catch { }
	}

	private void OnNetworkDiscoveryScanEnded()
	{
		try
		{
			// The scan end time is recorded in UTC even when the service is cancelled.
			RuntimeSettings.LastNetworkDiscoveryScan = DateTime.UtcNow;
			if (!IsCancelled())
			{
				// The cleanup timer is started only when the orchestrator reports networks and the
				// timer exists and is stopped.
				if ((EnsureNetworkOrchestrator()?.HasNetworks ?? false) && cleanupTimer != null && !cleanupTimer.Enabled)
				{
					cleanupTimer.Start();
				}
			}
		}
		catch { }
	}

	private DiscoveryProbeStatus GetDiscoveryProbeStatus()
	{
		// Returns null, instead of throwing, when the service is cancelled or discovery is
		// disabled; other callers treat null as a reason to skip.
		if (IsCancelled() || !RuntimeSettings.DiscoveryEnabled)
		{
			return null;
		}

		var manager = GetDiscoveryManager();
		if (manager == null)
		{
			throw new Exception("Failed to get discovery manager!");
		}

		var deployment = EnsureDeploymentManager();
		if (deployment == null)
		{
			throw new Exception("Failed to get deployment manager!");
		}

		var status = manager.GetProbeStatus(true);
		if (status == null)
		{
			throw new Exception("Failed to get discovery probe status!");
		}

		// Deployment progress is added to the scan status. For example, with 2 systems in progress
		// the Deploying flag is combined into Status with OR and StartDeployment is set; with 0,
		// only the count is set.
		status.TotalSystemsBeingDeployed = deployment.CountInProgressSystems();
		if (status.TotalSystemsBeingDeployed > 0)
		{
			status.Status |= DiscoveryStatus.Deploying;
			status.StartDeployment = deployment.GetLastUpdateTime();
		}

		return status;
	}

	private IDiscoveryManager GetDiscoveryManager()
	{
		// A manager is created only when none exists and discovery is enabled; otherwise the
		// current field, which may be null, is returned.
		if (discoveryManager == null && RuntimeSettings.DiscoveryEnabled)
		{
			EnsureAdReady();
			gpoManager = EnsureGPOManager();
			// The Active Directory manager is not set up here; the factory calls
			// InitializeAdManager each time the discovery manager invokes it.
			Func<IActiveDirectoryManager> activeDirectoryManagerFactory = () =>
			{
				InitializeAdManager(false, false);
				return activeDirectoryManager;
			};
			// Events are wired before the manager is registered with the status publisher.
			discoveryManager = new SystemDiscoveryManager(activeDirectoryManagerFactory, gpoManager);
			discoveryManager.StatusUpdateRequested += RequestDiscoveryStatusUpdate;
			discoveryManager.DiscoveryScanEnded += OnDiscoveryScanEnded;
			var publisher = GetDiscoveryStatusPublisher();
			if (publisher == null)
			{
				throw new Exception("Failed to get discovery status publisher!");
			}

			publisher.RegisterStatusRequester((IDiscoveryStatusRequester)discoveryManager);
		}

		return discoveryManager;
	}

	private INetworkMonitoringDiscoveryManager GetNetworkMonitoringDiscoveryManager()
	{
		// The manager is created only when none exists and network monitoring is supported.
		if (networkDiscoveryManager == null && IsNetworkMonitoringSupported())
		{
			// Stored systems are migrated before the manager is built.
			MigrateDiscoveredSystems();
			// The reporter receives a factory, so GetRequestManager2 runs only when the reporter
			// calls it.
			var bcdrDeviceReporter = new BcdrDeviceReporter(() => GetRequestManager2());
			networkDiscoveryManager = new NetworkMonitoringDiscoveryManager(notificationFilter, GetModuleDownloader(), EnsureNetworkOrchestrator(), bcdrDeviceReporter);
			networkDiscoveryManager.StatusUpdateRequested += OnNetworkStatusUpdateRequested;
			networkDiscoveryManager.DiscoveryScanEnded += OnNetworkDiscoveryScanEnded;
			networkDiscoveryManager.DeviceIPAddressChanged += OnDeviceIPAddressChanged;
			var publisher = GetNetworkStatusPublisher();
			if (publisher == null)
			{
				throw new Exception("Failed to get network monitoring status publisher!");
			}

			publisher.RegisterStatusRequester((IDiscoveryStatusRequester)networkDiscoveryManager);
		}

		return networkDiscoveryManager;
	}

	private void MigrateDiscoveredSystems()
	{
		// The DiscoveryVersion check makes the migration run once: systems stored under
		// PersistedDiscoveredSystems are copied to the network monitoring store, and the version
		// is then set to 3.
		if (RuntimeSettings.DiscoveryVersion == 3)
		{
			return;
		}

		var persistedSystems = RuntimeSettings.PersistedDiscoveredSystems;
		RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems = persistedSystems;
		RuntimeSettings.DiscoveryVersion = 3;
	}

	private void OnDeviceIPAddressChanged(string deviceId, IPAddress ipAddress)
	{
		try
		{
			// With no orchestrator created, the IP address change is ignored.
			networkOrchestrator?.UpdateIPAddressForDevice(deviceId, ipAddress);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

	private IStatusPublisher GetDiscoveryStatusPublisher()
	{
		if (discoveryStatusPublisher == null)
		{
			// The publisher is given a 15-second interval and uses GetDiscoveryProbeStatus as its
			// source; send failures are logged inside the callback.
			discoveryStatusPublisher = new StatusPublisher<DiscoveryProbeStatus>(TimeSpan.FromSeconds(15), GetDiscoveryProbeStatus,
				status =>
				{
					try
					{
						requestManager.SetDiscoveryProbeStatus(status);
					}
					catch (Exception ex)
					{
						LogException(ex);
					}
				});
		}

		return discoveryStatusPublisher;
	}

	private IStatusPublisher GetNetworkStatusPublisher()
	{
		if (networkStatusPublisher == null)
		{
			// Built like the discovery publisher, but it reads its status from
			// GetNetworkMonitoringProbeStatus and sends it with SetNetworkMonitoringProbeStatus.
			networkStatusPublisher = new StatusPublisher<NetworkMonitoringProbeStatus>(TimeSpan.FromSeconds(15), GetNetworkMonitoringProbeStatus,
				status =>
				{
					try
					{
						requestManager.SetNetworkMonitoringProbeStatus(status);
					}
					catch (Exception ex)
					{
						LogException(ex);
					}
				});
		}

		return networkStatusPublisher;
	}

	private NetworkMonitoringProbeStatus GetNetworkMonitoringProbeStatus()
	{
		if (!IsNetworkMonitoringSupported())
		{
			LogMessage("Network monitoring is not supported. Probe status is not sent.");
			return null;
		}

		var manager = GetNetworkMonitoringDiscoveryManager();
		if (manager == null)
		{
			throw new Exception("Failed to get network monitoring discovery manager! Probe status is not available.");
		}

		// A status of None is treated as unavailable and throws, just like a null status.
		var status = manager.GetProbeStatus(true);
		if (status == null || status.Status == DiscoveryStatus.None)
		{
			throw new Exception("Network monitoring discovery status is not available!");
		}

		// Only Status and StatusString are copied into the object that is sent.
		return new NetworkMonitoringProbeStatus { Status = status.Status, StatusString = status.StatusString };
	}

	private void OnNetworkStatusUpdateRequested()
	{
		try
		{
			// Called by the network discovery manager; the publisher is created on first use.
			var publisher = GetNetworkStatusPublisher();
			if (publisher == null)
			{
				throw new Exception("Failed to get network monitoring status publisher!");
			}

			publisher.RequestStatusUpdate();
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}

    /// <summary>
    /// Sends the discovery probe settings to the server.
    /// </summary>
	private void SendDiscoveryProbeSettings(Request e)
	{
		try
		{
			// The false argument is passed on to GetDiscoveryProbeSettings, and the result is sent
			// as is.
			var discoveryProbeSettings = GetDiscoveryProbeSettings(false);

			requestManager.SendDiscoveryProbeSettings(discoveryProbeSettings);
		}
		catch (Exception ex)
		{
			LogException(ex);
		}
	}
}
