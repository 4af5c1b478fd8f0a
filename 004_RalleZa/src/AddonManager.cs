/*
 * Keeps one agent object per addon type, resolved once from the container, and drives those agents
 * from a few background threads and pool tasks. The command and sync entry points first call
 * TryStart. TryStart loads addon assignments from the request manager on a worker thread and
 * returns true only after that load has finished, so the earliest calls return without acting.
 * Status flows from each addon through ReadAgentStatus to the request manager, and the server's
 * reply comes back to the addon through SetAgentMessage. Flags and thread fields shared across
 * calls keep a new job from starting while the previous one of its kind is marked as running, and
 * Shutdown aborts those threads.
 */
using Autofac;
using Autofac.Core;
using RalleZa;
using RalleZa.Types;
using RalleZa.Types.Addons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration;

internal static class AddonManager
{
    /// <summary>
    /// Filled only by the static constructor and not changed afterwards, so the threads and tasks
    /// below read it without taking the lock.
    /// </summary>
    static private readonly Dictionary<AddonType, IAddonAgent> _addons = new Dictionary<AddonType, IAddonAgent>();

    /// <summary>
    /// Created on first access through GetAddonMonitor; Shutdown goes through that accessor too, so
    /// disposing creates the keeper if nothing used it before.
    /// </summary>
    static private readonly Lazy<ServiceSessionKeeper> _clientChannel;

    #region Locks

    static private readonly object __lock = new object();

    #endregion Locks

    static private IRequestManager _requestManager = null;

    /// <summary>
    /// Becomes true only after LoadAgentAddons finishes on the init thread and is never reset. Once
    /// it is set, TryStart returns true at once and StartCheck is allowed to run.
    /// </summary>
    static private bool _initializing;
    /// <summary>
    /// Keeps TryStart from starting a second init thread while one is pending. It stays set through
    /// the back-off sleep after a failure, and Shutdown also sets it.
    /// </summary>
    static private bool _initializationInProgress;
    static private bool _installationInProgress;
    /// <summary>
    /// Raised once per init attempt while AgentRuntime.ChildEdrAgent is set; once it exceeds 5,
    /// TryStart gives up. _successCount counts every attempt and scales the back-off after a
    /// failure.
    /// </summary>
    static private int _failureCount;
    static private int _successCount;

    /// <summary>
    /// Starts at DateTime.MinValue, so the first RefreshIfDue call is never throttled.
    /// </summary>
    static private DateTime _lastWindowsUpdateRestart;

    static private Thread _parentAgentThread;

    static private Thread _installAgentThread;

    static private Thread _rebootRequiredThread;

    static private Thread _patchManagementThread;
    /// <summary>
    /// Holds 0 or 1 and is swapped atomically by SyncNow, so overlapping SyncNow calls return
    /// instead of running HandleAddons twice.
    /// </summary>
    static private int _upgradeInProgress;

    static AddonManager()
    {
        // The delegate reads the field on every call, so addons created here see the request
        // manager that TryStart stores later, not the null present now.
        Func<IRequestManager> requestManager = () => _requestManager;
        // Each type must be added once; Dictionary.Add throws on a repeated key, which would make
        // the static constructor fail.
        AddAddon(AddonType.WEBROOT, requestManager);
        AddAddon(AddonType.OS_PATCH, requestManager);
        AddAddon(AddonType.BITDEFENDER, requestManager);
        AddAddon(AddonType.RANSOMWARE_PROTECTION, requestManager);
        AddAddon(AddonType.EDR, requestManager);
        _clientChannel = new Lazy<ServiceSessionKeeper>(() =>
        {
            ServiceSessionKeeper _clientChannel = new ServiceSessionKeeper();

            // Reboot-required notifications from the keeper are routed to
            // HandleAddonRebootRequired.
            _clientChannel.AddCallback(HandleAddonRebootRequired);

            return _clientChannel;
        });
    }

    static public bool IsRunning()
    {
        return _initializing;
    }

    static private void AddAddon(AddonType addonType, Func<IRequestManager> requestManager)
    {
        var scope = ContainerHost.ActiveChildScope();
        // The addon type is the Autofac key, and the factory is passed as a typed parameter so the
        // resolved agent can reach the request manager.
        var addon = scope.ResolveKeyed<IAddonAgent>(addonType, new Parameter[] { new TypedParameter(typeof(Func<IRequestManager>), requestManager) });
        _addons.Add(addonType, addon);
    }

    static public ServiceSessionKeeper GetAddonMonitor()
    {
        return _clientChannel.Value;
    }

    /// <summary>
    /// Returns true only when initialization has already completed. A call that starts the init
    /// thread returns false, as does a call made while an attempt is pending or after too many
    /// failures. A null rm keeps the request manager from an earlier call.
    /// </summary>
    static public bool TryStart(IRequestManager rm)
    {
        if (_initializing) return true;

        if (_failureCount > 5) return false;

        #region Locks

        if (_initializationInProgress) return false;

        lock (__lock)
        {
            // Checked again inside the lock so that two callers who both passed the first test
            // cannot both start a thread.
            if (_initializationInProgress) return false;

            _initializationInProgress = true;

            if (rm != null)
                _requestManager = rm;
        }

        #endregion Locks

        // Start the init thread.
        try
        {
            _parentAgentThread = new Thread(() =>
            {
                try
                {
                    if (AgentRuntime.ChildEdrAgent)
                        _failureCount++;

                    _successCount++;

                    LoadAgentAddons(true);

                    _initializing = true;
                }
                catch (ThreadAbortException) { }
                catch (Exception exInitEmbeddedAgent)
                {
                    Log("Exception initializing embedded agents. " + exInitEmbeddedAgent);

                    // The back-off runs before the finally clears the in-progress flag: 10 s times
                    // the attempt count, capped at 10. For example, the third attempt waits 30 s
                    // and any attempt from the tenth on waits 100 s, and TryStart keeps returning
                    // false during the wait.
                    if (_failureCount > 5)
                    {
                        Log("Too many failures. Not initializing embedded agents.");
                    }
                    else
                        Thread.Sleep(10000 * (_successCount < 10 ? _successCount : 10));
                }
                finally
                {
                    _initializationInProgress = false;
                }
            });

            _parentAgentThread.Start();
        }
        catch (Exception ex)
        {
            Log("Exception starting embedded agent init thread. " + ex);

            // Lets a later TryStart retry when the thread could not be created.
            _initializationInProgress = false;
        }

        return false;
    }

    /// <summary>
    /// The first decoded argument is the numeric addon type. The status read and the upload run on
    /// a pool task, so the caller returns before the server is contacted.
    /// </summary>
    static public void ReportAddonStatus(string text)
    {
        if (!TryStart(null)) return;

        try
        {
            var Args = CommandSettings.DecodeArguments(text);

            if (Args == null || Args.Length < 1)
            {
                Log("No URL provided with install command \"" + text);
                return;
            }

            // Get the integer value of the command.
            if (!int.TryParse(Args[0], out int _type))
            {
                Log("Parameter 1 not an integer \"" + Args[0]);
                return;
            }

            // Get the addon type from the parameter.
            AddonType type = EnumType.Parse<AddonType>(_type);

            if (type == null)
            {
                Log("Error unknown addon type " + _type);
                return;
            }

            if (!_addons.ContainsKey(type))
            {
                Log(string.Format("No {0} connection to handle {1} request", GlobalBrandConfig.Instance.ProductName, _type));
                return;
            }

            Task.Factory.StartNew(() =>
            {
                try
                {
                    string installString;

                    AddonAgentStatus addon = _addons[type].ReadAgentStatus(out installString, null);

                    LogAddonToServer(addon, installString);
                }
                catch (Exception installException)
                {
                    Log(installException.ToString());
                }
            });
        }
        catch (Exception e)
        {
            Log("Exception handling pay service message." + e);
        }
    }

    static public void StartSync()
    {
        if (!TryStart(null)) return;

        Log("Reporting status immediately");

        // Skips the request while the previous sync thread is still alive; a finished or
        // never-created thread lets a new one start.
        if (_installAgentThread?.IsAlive ?? false) return;

        _installAgentThread = new Thread(() =>
        {
            try
            {
                // With checkAuth true, HandleAddons reports every addon, including those without a
                // version, and marks the batch as complete.
                HandleAddons(true);
            }
            catch (ThreadAbortException) { }
            catch (Exception exInitEmbeddedAgent)
            {
                Log(exInitEmbeddedAgent.ToString());
            }
        });

        _installAgentThread.Start();
    }

    /// <summary>
    /// The whole argument array, type number included, goes to the addon. A disabled addon is first
    /// given its status fetched from the server; if it is still disabled, the command is dropped
    /// with a logged exception. A type that parses but has no agent is ignored without a log entry.
    /// </summary>
    static public void ExecuteAddonCommand(string text)
    {
        if (!TryStart(null))
        {
            Log("Addon command \"" + (text ?? "null") + "\" ignored, addons are not initialized.");
            return;
        }

        var Args = CommandSettings.DecodeArguments(text);

        if (Args == null || Args.Length < 1)
        {
            Log("No arguments provided with addon command " + text);
            return;
        }

        if (!int.TryParse(Args[0], out int _type))
        {
            Log("Parameter 1 not an integer " + Args[0]);
            return;
        }

        AddonType type = EnumType.Parse<AddonType>(_type);

        if (type == null)
        {
            Log("Error unknown addon type " + _type);
            return;
        }

        if (_addons.ContainsKey(type))
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    IAddonAgent addon = _addons[type];

                    if (!addon.IsEnabled())
                    {
                        AddonAgentStatus addonAgentStatus = GetAddon(addon.GetAddonType());
                        addon.SetAgentStatus(addonAgentStatus, false);

                        if (!addon.IsEnabled())
                            throw new Exception("Addon " + type + " is not enabled.");
                    }

                    addon.ExecuteCommand(Args);
                }
                catch (Exception commandException)
                {
                    Log(commandException.ToString());
                }
            });
        }
    }

    static public void StartCheck()
    {
        // Unlike the command entry points, this does not call TryStart and only runs once
        // initialization has completed.
        if (!_initializing) return;

        if (_installationInProgress) return;

        // Cleared in the thread's finally, or in the catch below if the thread cannot start, so a
        // failed start does not block later checks.
        _installationInProgress = true;

        try
        {
            _patchManagementThread = new Thread(() =>
            {
                try
                {
                    foreach (AddonType providerTypes in _addons.Keys)
                    {
                        // Each addon's Check runs in its own try so that one failure does not stop
                        // the others.
                        try
                        {
                            if (_addons.ContainsKey(providerTypes))
                            {
                                IAddonAgent addon = _addons[providerTypes];

                                if (addon.IsEnabled())
                                    addon.Check();
                            }
                        }
                        catch (Exception exProviderCheck)
                        {
                            Log("Exception checking embedded agent " + providerTypes + ": " + exProviderCheck);
                        }
                    }
                }
                catch (ThreadAbortException) { }
                catch (Exception exCheckEmbeddedAgent)
                {
                    Log(exCheckEmbeddedAgent.ToString());
                }
                finally
                {
                    _installationInProgress = false;
                }
            });

            _patchManagementThread.Start();
        }
        catch (Exception ex)
        {
            _installationInProgress = false;

            Log("Exception starting addon check thread. " + ex);
        }
    }

    static public void SyncNow()
    {
        if (!TryStart(null)) return;

        // Exchange returns the old value, so only the caller that flips 0 to 1 proceeds. The
        // finally puts 0 back even if HandleAddons throws, and the exception still reaches the
        // caller.
        if (Interlocked.Exchange(ref _upgradeInProgress, 1) == 1)
        {
            // Only allow one sync at a time
            return;
        }

        try
        {
            // Runs on the calling thread with checkAuth false, so addons with a blank version are
            // left out.
            HandleAddons(false);
        }
        finally
        {
            Interlocked.Exchange(ref _upgradeInProgress, 0);
        }
    }

    static public void RefreshIfDue()
    {
        // Throttles refreshes to once an hour: with the last refresh at 10:00, a call at 10:30
        // gives 0.5 hours and returns. The stamp is updated only after TryStart succeeds.
        if ((DateTime.Now - _lastWindowsUpdateRestart).TotalHours < 1) return;

        if (!TryStart(null)) return;

        _lastWindowsUpdateRestart = DateTime.Now;

        _rebootRequiredThread = new Thread(() =>
        {
            try
            {
                foreach (var kvpAddon in _addons)
                {
                    try
                    {
                        IAddonAgent addon = kvpAddon.Value;

                        if (addon != null && addon.IsEnabled())
                            addon.Refresh();
                    }
                    catch (ThreadAbortException) { }
                    catch (Exception exProviderRefresh)
                    {
                        Log(exProviderRefresh.ToString());
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception exRefreshEmbeddedAgent)
            {
                Log(exRefreshEmbeddedAgent.ToString());
            }
        });

        _rebootRequiredThread.Start();
    }

    /// <summary>
    /// Addons whose LoadSettings throws are logged and left out, so the result can have fewer
    /// entries than there are addons.
    /// </summary>
    static public Dictionary<AddonType, PersistedAddonSettings> GetPersistedSettings()
    {
        Dictionary<AddonType, PersistedAddonSettings> result = new Dictionary<AddonType, PersistedAddonSettings>();

        foreach (var addon in _addons)
        {
            if (addon.Value == null) continue;

            try
            {
                result[addon.Key] = addon.Value.LoadSettings();
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
        }

        return result;
    }

    /// <summary>
    /// Each enabled addon, or one enabled after its status is fetched from the server, gets its
    /// persisted entry, or null when the dictionary has none, with SyncReason.Restore. Addons still
    /// disabled are skipped.
    /// </summary>
    static public void RestoreSettings(IDictionary<AddonType, PersistedAddonSettings> persistedAddons)
    {
        Log("Init Child Agents");

        foreach (var addon in _addons.Values)
        {
            try
            {
                if (addon == null) continue;

                if (!addon.IsEnabled())
                {
                    AddonAgentStatus addonAgentStatus = GetAddon(addon.GetAddonType());
                    addon.SetAgentStatus(addonAgentStatus, false);

                    if (!addon.IsEnabled())
                        continue;
                }

                addon.TryApplySettings(persistedAddons.ContainsKey(addon.GetAddonType()) ? persistedAddons[addon.GetAddonType()] : null, SyncReason.Restore);
            }
            catch (ThreadAbortException) { }
            catch (Exception exProviderInit)
            {
                Log(exProviderInit.ToString());
            }
        }
    }

    /// <summary>
    /// Aborts the background threads, then sets the flags and the refresh stamp. After that
    /// StartCheck returns early, TryStart cannot start a new init thread, and RefreshIfDue waits at
    /// least an hour. Each step has its own try so a failure does not skip the rest.
    /// </summary>
    static public void Shutdown()
    {
        try
        {
            if (_parentAgentThread != null)
                _parentAgentThread.Abort();

            _initializationInProgress = true;
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }

        try
        {
            if (_patchManagementThread != null)
                _patchManagementThread.Abort();

            _installationInProgress = true;
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }

        try
        {
            if (_rebootRequiredThread != null)
                _rebootRequiredThread.Abort();

            _lastWindowsUpdateRestart = DateTime.Now;
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }

        try
        {
            if (_installAgentThread != null)
                _installAgentThread.Abort();
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }

        try
        {
            // Forces creation of the lazy keeper if nothing used it before, then disposes it.
            GetAddonMonitor().Dispose();
        }
        catch (Exception ex)
        {
            Log(ex.ToString());
        }
    }

    /// <summary>
    /// Casts directly, so a missing key or an agent that is not an AddonHostContext throws;
    /// IsOsPatchReady returns false in those cases instead.
    /// </summary>
    static public bool IsOsPatchActive()
    {
        AddonHostContext osPatch = (AddonHostContext)_addons[AddonType.OS_PATCH];
        return osPatch.IsActive();
    }

    static public bool IsOsPatchReady()
    {
        if (!_addons.ContainsKey(AddonType.OS_PATCH)) return false;

        AddonHostContext osPatch = _addons[AddonType.OS_PATCH] as AddonHostContext;
        return osPatch != null && osPatch.IsEnabled() && osPatch.IsReady();
    }

    static private void LoadAgentAddons(bool checkAuth)
    {
        // Uses the _requestManager that TryStart stored; checkAuth is passed on to every addon's
        // SetAgentStatus.
        AgentAddons agentAddons = _requestManager.GetAgentAddons();
        ApplyAgentAddons(agentAddons, checkAuth);
    }

    static private AddonAgentStatus GetAddon(AddonType addonType)
    {
        return _requestManager.GetAddon(addonType.Id);
    }

    static private void ApplyAgentAddons(AgentAddons agentAddons, bool checkAuth)
    {
        foreach (var kvpAddon in _addons)
        {
            if (kvpAddon.Value == null) continue;

            AddonType addonType = kvpAddon.Key;
            IAddonAgent addon = kvpAddon.Value;
            AddonAgentStatus addonAgentStatus = null;

            // An addon the server does not list gets a null status.
            if (agentAddons != null && agentAddons.Addons != null)
                addonAgentStatus = agentAddons.Addons.FirstOrDefault(a => a.AddonTypeId == addonType.Id);

            addon.SetAgentStatus(addonAgentStatus, checkAuth);
        }

        // Cleared after every apply, whatever the server returned.
        RuntimeSettings.AddonRebootCompleted = false;
    }

    /// <summary>
    /// Invoked through the session keeper callback. It hands a null status with checkAuth false to
    /// each enabled addon and logs errors per addon.
    /// </summary>
    static private void HandleAddonRebootRequired()
    {
        foreach (var kvpInstalledAddon in _addons)
        {
            var installedAddon = kvpInstalledAddon.Value;

            if (installedAddon != null && installedAddon.IsEnabled())
            {
                try
                {
                    installedAddon.SetAgentStatus(null, false);
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Gathers a custom-data and status pair per addon, then uploads them in one batched call when
    /// the server's feature flags allow it, otherwise one call per addon. Exceptions other than
    /// ActionNotSupportedException from the batched call are not caught here and reach the caller.
    /// </summary>
    static private void HandleAddons(bool checkAuth)
    {
        Dictionary<AddonType, Tuple<string, AddonAgentStatus>> addonAgentStatuses = new Dictionary<AddonType, Tuple<string, AddonAgentStatus>>();

        foreach (var provThreadAddonType in _addons.Keys)
        {
            try
            {
                string agDetails = null;

                if (!checkAuth)
                {
                    // With checkAuth false, an addon with a blank version is left out entirely.
                    // Otherwise the version string is overwritten by the out value of
                    // ReadAgentStatus.
                    agDetails = _addons[provThreadAddonType].GetVersion();

                    if (String.IsNullOrWhiteSpace(agDetails)) continue;
                }

                AddonAgentStatus ac = _addons[provThreadAddonType].ReadAgentStatus(out agDetails, null);

                addonAgentStatuses[provThreadAddonType] = Tuple.Create(agDetails, ac);
            }
            catch (Exception ex)
            {
                Log($"Exception initialising embedded agent {provThreadAddonType}: {ex}");
            }
        }

        // When nothing was collected, the server is not called at all.
        if (addonAgentStatuses.Count == 0) return;

        if (AgentRuntime.Current().MachineCompatibility?.BatchAddonStatus ?? false)
        {
            // Upload all of the statuses in a single message and then handle the response.
            AddonAgentStatuses statuses = new AddonAgentStatuses()
            {
                All = checkAuth,
                Statuses = addonAgentStatuses.Values.Select(x => x.Item2).ToArray(),
            };

            try
            {
                AddonAgentStatuses responses = _requestManager.SetAddonStatuses(statuses);

                // Handle the responses.
                foreach (var agentStatus in addonAgentStatuses)
                {
                    try
                    {
                        if (!_addons.ContainsKey(agentStatus.Key)) continue;

                        var addon = _addons[agentStatus.Key];

                        // Each sent addon receives the response whose type matches, or null when
                        // the server returned none for it, together with its own custom data.
                        addon.SetAgentMessage(responses?.Statuses?.FirstOrDefault(r => r != null && r.GetAddonType() == agentStatus.Key), agentStatus.Value.Item1);
                    }
                    catch (Exception ex1)
                    {
                        Log(string.Format("Unable to handle embedded agent status for {0}: {1}", agentStatus.Key, ex1));
                    }
                }

                if (responses?.Statuses != null)
                {
                    foreach (var addonStatus in responses.Statuses)
                    {
                        try
                        {
                            if (addonStatus == null) continue;

                            if (!_addons.ContainsKey(addonStatus.GetAddonType()))
                                continue;

                            // Responses for addons that were not sent but are known locally are
                            // still delivered, with no custom data; addons that were sent were
                            // handled above.
                            if (addonAgentStatuses.ContainsKey(addonStatus.GetAddonType()))
                                continue;

                            IAddonAgent addon = _addons[addonStatus.GetAddonType()];
                            addon.SetAgentMessage(addonStatus, null);
                        }
                        catch (Exception ex2)
                        {
                            Log(string.Format("Unable to handle embedded agent status for {0}: {1}", addonStatus.GetAddonType(), ex2));
                        }
                    }
                }

                // Skips the per-addon fallback below once the batch has succeeded.
                return;
            }
            catch (ActionNotSupportedException)
            {
                if (AgentRuntime.Current().MachineCompatibility == null)
                    AgentRuntime.Current().MachineCompatibility = new ServerSupportedFeatures();

                // Records that the server rejects batching, so later calls go straight to
                // per-addon uploads; this call falls through to that loop now.
                AgentRuntime.Current().MachineCompatibility.BatchAddonStatus = false;

                // Try again without batching.
            }
        }

        // server doesnt support batched upload of addon statuses.
        foreach (var let in addonAgentStatuses)
        {
            // Each upload has its own error handling inside LogAddonToServer.
            LogAddonToServer(let.Value.Item2, let.Value.Item1);
        }
    }

    static private void LogAddonToServer(AddonAgentStatus addonAgentStatus, string addonCustomData)
    {
        // Addons whose ReadAgentStatus produced null are skipped without a server call.
        if (addonAgentStatus == null) return;

        try
        {
            AddonAgentStatus respStatus = _requestManager.SetAddonStatus(addonAgentStatus);

            // The reply goes to the addon matching the sent status's type; a missing key throws
            // and is logged below.
            _addons[addonAgentStatus.GetAddonType()].SetAgentMessage(respStatus, addonCustomData);
        }
        catch (Exception ex1)
        {
            Log(string.Format("Unable to handle embedded agent status for {0}: {1}", addonAgentStatus.GetAddonType(), ex1));
        }
    }

    static private void Log(string line)
    {
        // Null lines are dropped.
        if (line != null)
            TraceLog.Trace("RalleZa.Service: EmbeddedAgents ==> ", line, false);
    }
}
