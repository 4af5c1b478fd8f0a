/*
 * Copies a DeliveryOptimizationConfiguration into read-only fields at construction. It exposes the
 * activation state and three setting pairs through getter methods. The bool and int values are
 * copied, so later changes to the configuration's properties are not seen here.
 */
using global::System;
using global::RalleZa.Types.Addons.OSPatch;

public sealed class DeliveryOptimizationSettings : global::IPolicyProvider
{
    private readonly global::ConfigurationState activationStatus;

    /// <summary>
    /// Each size or delay value is paired with an Enabled flag. The getters return the stored value
    /// whatever that flag says.
    /// </summary>
    private readonly bool minCachingEnabled;

    private readonly int minCachingContentSize;

    private readonly bool absoluteMaxCacheSizeEnabled;

    private readonly int absoluteMaxCacheSize;

    private readonly bool delayForegroundDownloadEnabled;

    private readonly int delayForegroundDownload;

    public DeliveryOptimizationSettings(global::RalleZa.Types.Addons.OSPatch.DeliveryOptimizationConfiguration configuration)
    {
        // Null is rejected at once instead of failing at first use.
        if (configuration == null)
        {
            throw new global::System.ArgumentNullException(global::StringResolver.GetString(-3817052));
        }
        this.activationStatus = configuration.ActivationStatus;
        this.minCachingEnabled = configuration.EnableMinCachingContentSize;
        this.minCachingContentSize = configuration.MinCachingContentSize;
        this.absoluteMaxCacheSizeEnabled = configuration.EnableAbsoluteMaxCacheSize;
        this.absoluteMaxCacheSize = configuration.AbsoluteMaxCacheSize;
        this.delayForegroundDownloadEnabled = configuration.EnableDelayForegroundDownload;
        this.delayForegroundDownload = configuration.DelayForegroundDownload;
    }

    /// <summary>
    /// The activation state is what this IPolicyProvider reports as its policy.
    /// </summary>
    public global::ConfigurationState GetPolicy()
    {
        return this.activationStatus;
    }

    public bool IsMinCachingEnabled()
    {
        return this.minCachingEnabled;
    }

    public int MinCachingContentSize()
    {
        return this.minCachingContentSize;
    }

    public bool IsAbsoluteMaxCacheSizeEnabled()
    {
        return this.absoluteMaxCacheSizeEnabled;
    }

    public int AbsoluteMaxCacheSize()
    {
        return this.absoluteMaxCacheSize;
    }

    public bool IsDelayForegroundDownloadEnabled()
    {
        return this.delayForegroundDownloadEnabled;
    }

    public int DelayForegroundDownload()
    {
        return this.delayForegroundDownload;
    }
}
