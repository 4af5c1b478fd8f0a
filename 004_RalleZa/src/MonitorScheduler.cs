/*
 * Keeps a registry of performance and ping monitors grouped by error context and rebuilds it from
 * the runtime profile settings. ResetCollector first derives the low-memory, high-CPU, low-CPU and
 * ping monitors from the current settings. Each group goes through UpdateAgentListeners, which
 * matches monitors by their message text, disposes and drops those no longer configured, and adds
 * only new ones. It then calls Reset on every registered monitor, timing each call, and sends a
 * failure to trace and to MonitorService error handling without stopping the loop. CollectFailures
 * reads one context's monitors back, filtered by type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Common.Extensions.Legacy;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Profiles;
using RalleZa.Types.Profiles.Settings;

internal sealed class MonitorScheduler : IFailureCollector
    {

    private ISystemProcessesService mySystemProcessesService;
    /// <summary>
    /// The outer key is the error context and the inner key is each monitor's GetMessage text. A
    /// context whose set becomes empty is removed, so a missing key means no monitors.
    /// </summary>
    private readonly ConcurrentDictionary<ErrorContext, ConcurrentDictionary<string, IFailureInfo>> myAgentStateListeners;

    public MonitorScheduler ( ISystemProcessesService systemProcessesService )
        {
        mySystemProcessesService = systemProcessesService;
        myAgentStateListeners = new ConcurrentDictionary<ErrorContext, ConcurrentDictionary<string, IFailureInfo>>();
        }

    public void ResetCollector () {
        LoadPerformance( RuntimeSettings.PerformanceSettings );

        ScheduleNetworkJobs( RuntimeSettings.NetworkSettings);

        // Runs after the registry rebuild, so only monitors matching the current settings are
        // reset. Enumerating a ConcurrentDictionary does not throw if it changes meanwhile.
        foreach (var succeededAgentLoader in myAgentStateListeners.Values.SelectMany ( by => by.Values)) {
            try
                {
                var start = DateTime.Now;

                succeededAgentLoader.Reset ();

                var duration = DateTime.Now - start;

                // Compares the elapsed seconds with the monitor's GetRetryCount value. For
                // example, with a value of 5, a Reset taking 6 seconds is traced and one taking 2
                // seconds is not.
                if (duration.TotalSeconds >= succeededAgentLoader.GetRetryCount ())
                    {
                    LogMaxLoadDurationToTrace ( $"The {succeededAgentLoader.GetSource()} agent load from database sucessfully executed within {duration.TotalMilliseconds} miliseconds.");
                    }
                }
            catch (Exception e) {
                LogExceptionToTrace ( e );

                // The monitor's own error code is passed along with the exception, and the loop
                // continues with the next monitor.
                MonitorService.GetInstance ().HandleErrorCodeWithMessage ( succeededAgentLoader.GetErrorCode (), e, null );
                }
            }
        }

    /// <summary>
    /// Each check type updates its own error context, so the order of these calls does not affect
    /// the others.
    /// </summary>
    private void LoadPerformance ( ProfileSettingsWithMetadata<PerformanceSettings>[] performanceSettings ) {
        LowMemoryActive ( performanceSettings );
        HighCpuUsageActive ( performanceSettings );
        LowCpuUsageActive ( performanceSettings );
        }

    private void LowMemoryActive ( ProfileSettingsWithMetadata<PerformanceSettings>[] performanceSettings ) {
        // A profile qualifies only when its notification flag equals true (null counts as off) and
        // both percentage and interval have values. The profile itself is passed to the monitor.
        LowMemoryMonitor[] lowMemoryMonitors = performanceSettings.Where ( by => by.Settings.SendNotificationOnLowMemory == true && by.Settings.LowMemoryPercentage.HasValue && by.Settings.LowMemoryTimeInterval.HasValue ).
            Select ( by => new LowMemoryMonitor ( mySystemProcessesService, by.Settings.LowMemoryPercentage.Value, by.Settings.LowMemoryTimeInterval.Value, by.Settings.PrioritySendNotificationOnLowMemory, by ) ).
            ToArray ();

        UpdateAgentListeners<LowMemoryMonitor> ( ErrorContext.LowMemoryActivePerformance, lowMemoryMonitors );
        }

    private void HighCpuUsageActive ( ProfileSettingsWithMetadata<PerformanceSettings>[] performanceSettings ) {
        // Uses the same selection rule as the low-memory case, applied to the CPU-usage settings.
        HighCpuMonitor[] highCpuMonitors = performanceSettings.Where ( by => by.Settings.SendNotificationOnCPUUsage == true && by.Settings.CPUUsagePercentage.HasValue && by.Settings.CPUUsageTimeInterval.HasValue ).
            Select ( by => new HighCpuMonitor ( mySystemProcessesService, by.Settings.CPUUsagePercentage.Value, by.Settings.CPUUsageTimeInterval.Value, by.Settings.PrioritySendNotificationOnCPUUsage, by ) ).
            ToArray ();

        UpdateAgentListeners<HighCpuMonitor> ( ErrorContext.HighCpuUsageActivePerformance, highCpuMonitors );
        }

    private void LowCpuUsageActive ( ProfileSettingsWithMetadata<PerformanceSettings>[] performanceSettings ) {
        // Same selection rule, on the below-CPU settings. Unlike the other checks, this one is
        // built without the system processes service.
        LowCpuUsageCheck[] lowCpuUsageChecks = performanceSettings.Where ( by => by.Settings.SendNotificationOnBelowCPUUsage == true && by.Settings.BelowCPUUsagePercentage.HasValue && by.Settings.BelowCPUUsageTimeInterval.HasValue ).
            Select ( by => new LowCpuUsageCheck ( by.Settings.BelowCPUUsagePercentage.Value, by.Settings.BelowCPUUsageTimeInterval.Value, by.Settings.PrioritySendNotificationOnBelowCPUUsage, by ) ).
            ToArray ();
        UpdateAgentListeners<LowCpuUsageCheck> ( ErrorContext.LowCpuUsageActivePerformance, lowCpuUsageChecks );
        }

    internal void ScheduleNetworkJobs ( ProfileSettingsWithMetadata<NetworkSettings>[] networkSettings) {
        // Blank or whitespace ping servers are skipped. Each server gets one monitor, whichever
        // profiles name it, and its echo requests carry Ping's default 32-byte buffer.
        PingMonitor2[] pingMonitors = networkSettings.Where ( by => by.Settings.MonitorPing == true && !String.IsNullOrWhiteSpace ( by.Settings.PingServer ) ).
            Select ( by => by.Settings.PingServer ).Distinct ( StringComparer.OrdinalIgnoreCase ).
            Select ( server => new PingMonitor2 ( server, 32 ) ).
            ToArray ();

        UpdateAgentListeners<PingMonitor2> ( ErrorContext.PingMonitor, pingMonitors );
        }

    /// <summary>
    /// An unregistered context gives an empty array. OfType drops monitors of other types stored
    /// under the same context.
    /// </summary>
    public T[] CollectFailures<T>( ErrorContext profileType)
        where T : class, IFailureInfo
        {
        if (!myAgentStateListeners.TryGetValue(profileType, out ConcurrentDictionary<string, IFailureInfo> agentStateListeners))
            {
            return new T[0];
            }

        return agentStateListeners.Values.OfType<T>().ToArray();
        }

    private void UpdateAgentListeners<T> ( ErrorContext profileType, T[] stateListeners )
        where T: class, IFailureInfo {
        // First registration for this context. An empty list adds nothing, and two monitors with
        // the same message would make ToDictionary throw ArgumentException.
        if ( !myAgentStateListeners.TryGetValue ( profileType, out ConcurrentDictionary<string, IFailureInfo> agentStateListeners)) {
            // Nothing were preloaded in before
            if ( stateListeners.Length != 0)
                myAgentStateListeners.TryAdd ( profileType, new ConcurrentDictionary<string, IFailureInfo>(
                    stateListeners.ToDictionary ( key => key.GetMessage (),
                        value => (IFailureInfo)value) ) );
            }
        else {
            // Messages present in the new settings. An existing monitor whose message is still
            // present stays, and the newly built duplicate is not stored.
            var newKeys = stateListeners.Select ( by => by.GetMessage () ).ToHashSet ();

            // Removing entries while enumerating is allowed for ConcurrentDictionary. Each dropped
            // monitor is disposed if it implements IDisposable.
            foreach ( var kvp in agentStateListeners.Where ( get => !newKeys.Contains ( get.Key ) ) ) {
                agentStateListeners.TryRemove ( kvp.Key, out IFailureInfo removedAgentItem);

                if ( kvp.Value is IDisposable disposable)
                    disposable.Dispose ();
                }

            // Add new items
            foreach ( var stateListener in stateListeners )
                if ( !agentStateListeners.ContainsKey ( stateListener.GetMessage () ) )
                    agentStateListeners.TryAdd ( stateListener.GetMessage (), stateListener );

            // An emptied context is removed, so CollectFailures returns an empty array and a later
            // non-empty update goes through the first-registration branch.
            if ( agentStateListeners.Count > 0 )
                myAgentStateListeners[profileType] = agentStateListeners;
            else
                myAgentStateListeners.TryRemove ( profileType, out ConcurrentDictionary<string, IFailureInfo> _);
            }
        }

    /// <summary>
    /// A null exception writes nothing; otherwise the full ToString text, including the stack
    /// trace, is traced.
    /// </summary>
    private static void LogExceptionToTrace ( Exception exception ) {
        if ( exception == null) { 
            return;
            }

        LogMaxLoadDurationToTrace ( exception.ToString () );

        }
    private static void LogMaxLoadDurationToTrace ( string message ) {
        if ( message == null)
            return;

        // Every trace from this class is written under the "AgentSettingsLoader" source name.
        RalleZa.Types.TraceLog.Trace ( "AgentSettingsLoader", message, false );
        }

    }
