/*
 * Takes a one-time copy of seven values from a WsusConfiguration and exposes each through its own
 * getter. The activation status serves as the IPolicyProvider policy. Construction fails on a null
 * entity. Because every field is readonly and assigned only in the constructor, later
 * reassignments of the entity's properties are not reflected here.
 */
using System;
using RalleZa.Types.Addons.OSPatch;

public sealed class WsusSettings : IPolicyProvider
{
  private readonly ConfigurationState activationStatus;
  private readonly string intranetUpdateService;
  private readonly string intranetStatisticsServer;
  private readonly string alternateDownloadServer;
  private readonly bool enableDownloadFallback;
  private readonly bool ignoreTlsPinningForUpdates;
  private readonly ProxyMode proxyBehaviorForDetectingUpdates;

  public WsusSettings(WsusConfiguration wsusConfigurationEntity)
  {
    // Checking before any field is read means a null entity throws ArgumentNullException instead
    // of a NullReferenceException partway through copying.
    if (wsusConfigurationEntity == null)
      throw new ArgumentNullException(StringResolver.GetString(-3817012));
    // Each property of the entity is read exactly once, here in the constructor. None of the
    // strings is checked, so a null or empty server address is stored and returned as it is.
    this.activationStatus = wsusConfigurationEntity.ActivationStatus;
    this.intranetUpdateService = wsusConfigurationEntity.IntranetUpdateService;
    this.intranetStatisticsServer = wsusConfigurationEntity.IntranetStatisticsServer;
    this.alternateDownloadServer = wsusConfigurationEntity.AlternateDownloadServer;
    this.enableDownloadFallback = wsusConfigurationEntity.EnableDownloadFallback;
    this.ignoreTlsPinningForUpdates = wsusConfigurationEntity.IgnoreTlsPinningForUpdates;
    this.proxyBehaviorForDetectingUpdates = wsusConfigurationEntity.ProxyBehaviorForDetectingUpdates;
  }

  /// <summary>
  /// This interface method returns the stored activation status under the name GetPolicy; there is
  /// no separate field for it.
  /// </summary>
  public ConfigurationState GetPolicy()
  {
    return this.activationStatus;
  }

  public string GetIntranetUpdateService()
  {
    return this.intranetUpdateService;
  }

  public string GetIntranetStatisticsServer()
  {
    return this.intranetStatisticsServer;
  }

  public string GetAlternateDownloadServer()
  {
    return this.alternateDownloadServer;
  }

  /// <summary>
  /// This returns the stored flag as copied. It does not check whether an alternate download server
  /// is set.
  /// </summary>
  public bool GetEnableDownloadFallback()
  {
    return this.enableDownloadFallback;
  }

  public bool GetIgnoreTlsPinningForUpdates()
  {
    return this.ignoreTlsPinningForUpdates;
  }

  public ProxyMode GetProxyBehaviorForDetectingUpdates()
  {
    return this.proxyBehaviorForDetectingUpdates;
  }
}
