/*
 * Keeps the monitoring checks built from profile settings, grouped by check kind and keyed by each
 * check's id, and runs them. RunAllChecks first rebuilds the low-memory, CPU-usage,
 * below-CPU-usage and network-ping groups from the current runtime settings, then executes every
 * cached check. UpdateChecks reconciles a stored group with a freshly built array: ids that
 * vanished are removed and disposed, new ids are added, ids already present keep their stored
 * instance, and a group left empty is dropped. GetCachedChecks returns one group's current checks,
 * filtered by type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Common.Extensions.Legacy;
using RalleZa.Types;

internal sealed class PageCheckCache : CheckSchedulerBase
{
  /// <summary>
  /// Handed to every memory and CPU check this cache creates.
  /// </summary>
  private RalleZa.Service.Configuration.Interfaces.ISystemProcessesService systemProcessesService;

  /// <summary>
  /// Outer key is the check kind; inner key is the value of GetId on each check. A kind is present
  /// only while it holds at least one check.
  /// </summary>
  private readonly ConcurrentDictionary<CheckKind, ConcurrentDictionary<string, IOperationResult>> checks = new ConcurrentDictionary<CheckKind, ConcurrentDictionary<string, IOperationResult>>();

  public PageCheckCache(RalleZa.Service.Configuration.Interfaces.ISystemProcessesService systemProcessesService)
  {
    this.systemProcessesService = systemProcessesService;
  }

  public void RunAllChecks()
  {
    this.CachePerformanceChecks(RalleZa.Service.Configuration.RuntimeSettings.PerformanceSettings);
    this.CacheNetworkChecks(RalleZa.Service.Configuration.RuntimeSettings.NetworkSettings);
    // Flattens every kind's checks into one sequence, so all cached checks run one after another
    // on the calling thread.
    foreach (IOperationResult check in from d in this.checks.Values
    from d2 in d.Values
    select d2)
    {
      try
      {
        // Wall-clock timing of Execute. If it took at least as many seconds as GetExitCode
        // returns, the name and elapsed milliseconds are logged. For example, a run of 2.5 s
        // against a value of 2 logs 2500.
        DateTime now = DateTime.Now;
        check.Execute();
        TimeSpan timeSpan = DateTime.Now - now;
        if (timeSpan.TotalSeconds >= check.GetExitCode())
        {
          PageCheckCache.LogMessage(StringLookup.GetString(-629701054) + check.GetName() + StringLookup.GetString(-629700994) + timeSpan.TotalMilliseconds.ToString() + StringLookup.GetString(-629701023));
        }
      }
      catch (Exception exception)
      {
        PageCheckCache.LogException(exception);
        AgentRuntime.GetInstance().ReportError(check.GetErrorCode(), exception, null);
      }
    }
  }

  private void CacheLowMemoryChecks(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings>[] performanceSettings)
  {
    // Only profiles whose flag is exactly true (a null flag is skipped) and that set both a
    // percentage and an interval pass. CreateLowMemoryCheck relies on this when it reads the
    // values with .Value.
    ProcessMemoryAlert[] items = (from x in performanceSettings
    where x.Settings.SendNotificationOnLowMemory == true && x.Settings.LowMemoryPercentage.HasValue && x.Settings.LowMemoryTimeInterval.HasValue
    select this.CreateLowMemoryCheck(x)).ToArray<ProcessMemoryAlert>();
    this.UpdateChecks(CheckKind.LowMemory, items);
  }

  private void CacheCpuUsageChecks(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings>[] performanceSettings)
  {
    CpuUsageCheck[] items = (from x in performanceSettings
    where x.Settings.SendNotificationOnCPUUsage == true && x.Settings.CPUUsagePercentage.HasValue && x.Settings.CPUUsageTimeInterval.HasValue
    select this.CreateCpuUsageCheck(x)).ToArray<CpuUsageCheck>();
    this.UpdateChecks(CheckKind.CpuUsage, items);
  }

  private void CacheBelowCpuUsageChecks(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings>[] performanceSettings)
  {
    BelowCpuUsageCheck[] items = (from x in performanceSettings
    where x.Settings.SendNotificationOnBelowCPUUsage == true && x.Settings.BelowCPUUsagePercentage.HasValue && x.Settings.BelowCPUUsageTimeInterval.HasValue
    select new BelowCpuUsageCheck(x.Settings.BelowCPUUsagePercentage.Value, x.Settings.BelowCPUUsageTimeInterval.Value, x.Settings.PrioritySendNotificationOnBelowCPUUsage, x)).ToArray<BelowCpuUsageCheck>();
    this.UpdateChecks(CheckKind.BelowCpuUsage, items);
  }

  internal void CacheNetworkChecks(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.NetworkSettings>[] networkSettings)
  {
    // A ping check needs monitoring switched on and a non-blank server; it is tied to the profile
    // id rather than the whole settings object.
    NetworkPingCheck[] items = (from x in networkSettings
    where x.Settings.MonitorPing == true && !string.IsNullOrWhiteSpace(x.Settings.PingServer)
    select new NetworkPingCheck(x.Settings.PingServer, x.ProfileId)).ToArray<NetworkPingCheck>();
    this.UpdateChecks(CheckKind.NetworkPing, items);
  }

  public T[] GetCachedChecks<T>(CheckKind kind) where T : class, IOperationResult
  {
    ConcurrentDictionary<string, IOperationResult> source;
    // An unknown or emptied kind yields an empty array, never null.
    if (!this.checks.TryGetValue(kind, out source))
    {
      return new T[0];
    }
    // OfType drops entries that are not T, so asking with the wrong type gives an empty array.
    return Enumerable.ToArray<T>(Enumerable.OfType<T>(source.Values));
  }

  private void CachePerformanceChecks(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings>[] performanceSettings)
  {
    this.CacheLowMemoryChecks(performanceSettings);
    this.CacheCpuUsageChecks(performanceSettings);
    this.CacheBelowCpuUsageChecks(performanceSettings);
  }

  private void UpdateChecks<T>(CheckKind kind, T[] monitoringThings) where T : class, IOperationResult
  {
    ConcurrentDictionary<string, IOperationResult> concurrentDictionary;
    // First time this kind is seen. An empty array adds nothing, so kinds without checks stay
    // absent.
    if (!this.checks.TryGetValue(kind, out concurrentDictionary))
    {
      if (monitoringThings.Length != 0)
      {
        // This constructor throws ArgumentException if two checks share an id, whereas the update
        // path below keeps the first one.
        this.checks.TryAdd(kind, new ConcurrentDictionary<string, IOperationResult>(from c in monitoringThings
        select new KeyValuePair<string, IOperationResult>(c.GetId(), c)));
        return;
      }
      return;
    }
    else
    {
      // Ids wanted after the update. Example: stored {a, b}, new [b, c] means a is removed and
      // disposed, b keeps its old instance, and c is added.
      HashSet<string> hashSet = monitoringThings.Select((T c) => c.GetId()).ToHashSet<string>();
      // Removes entries while enumerating the same dictionary, which ConcurrentDictionary's
      // enumerator tolerates.
      foreach (KeyValuePair<string, IOperationResult> keyValuePair in from ds in concurrentDictionary
      where !hashSet.Contains(ds.Key)
      select ds)
      {
        IOperationResult removed;
        concurrentDictionary.TryRemove(keyValuePair.Key, out removed);
        // Only removed checks are disposed; retained ones keep running with their existing state.
        IDisposable disposable = keyValuePair.Value as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      foreach (T t in monitoringThings)
      {
        // When the id already exists, the newly built object is discarded without being disposed.
        if (!concurrentDictionary.ContainsKey(t.GetId()))
        {
          concurrentDictionary.TryAdd(t.GetId(), t);
        }
      }
      // Writes the group back, or removes the kind when nothing is left, so GetCachedChecks then
      // returns an empty array.
      if (concurrentDictionary.Count > 0)
      {
        this.checks[kind] = concurrentDictionary;
        return;
      }
      ConcurrentDictionary<string, IOperationResult> removedChecks;
      this.checks.TryRemove(kind, out removedChecks);
      return;
    }
  }

  /// <summary>
  /// Null exceptions are ignored; otherwise the full ToString text, including the stack trace, is
  /// traced.
  /// </summary>
  private static void LogException(Exception exception)
  {
    if (exception == null)
    {
      return;
    }
    PageCheckCache.LogMessage(exception.ToString());
  }

  private static void LogMessage(string message)
  {
    if (message == null)
    {
      return;
    }
    TraceLog.Trace(StringLookup.GetString(-629701016), message, false);
  }

  /// <summary>
  /// Values are read with .Value because CacheLowMemoryChecks has already filtered out profiles
  /// missing them.
  /// </summary>
  private ProcessMemoryAlert CreateLowMemoryCheck(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings> x)
  {
    return new ProcessMemoryAlert(this.systemProcessesService, x.Settings.LowMemoryPercentage.Value, x.Settings.LowMemoryTimeInterval.Value, x.Settings.PrioritySendNotificationOnLowMemory, x);
  }

  private CpuUsageCheck CreateCpuUsageCheck(RalleZa.Types.Profiles.ProfileSettingsWithMetadata<RalleZa.Types.Profiles.Settings.PerformanceSettings> settings)
  {
    return new CpuUsageCheck(this.systemProcessesService, settings.Settings.CPUUsagePercentage.Value, settings.Settings.CPUUsageTimeInterval.Value, settings.Settings.PrioritySendNotificationOnCPUUsage, settings);
  }
}
