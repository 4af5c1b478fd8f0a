/*
 * Exposes an on/off flag held in a lazily resolved IFlagStore, and logs an info message only when
 * SetEnabled changes the stored value.
 */
using System;
using RalleZa.Common.Logging;

internal sealed class OSPatchToggleService : IBooleanFlag
{
    /// <summary>
    /// Both dependencies are resolved on first use, not at construction.
    /// </summary>
    private readonly System.Lazy<IFlagStore> _flagStore;
    private readonly System.Lazy<ILogger> _logger;

    public OSPatchToggleService(System.Lazy<IFlagStore> flagStore, System.Lazy<ILogger> logger)
    {
        _flagStore = flagStore ?? throw new ArgumentNullException(StringResolver.GetString(-3853707));
        _logger = logger ?? throw new ArgumentNullException(StringResolver.GetString(-3853726));
    }

    private IFlagStore GetFlagStore()
    {
        return _flagStore.Value;
    }
    private ILogger GetLogger()
    {
        return _logger.Value;
    }

    public bool IsEnabled()
    {
        return GetFlagStore().GetFlag();
    }

    public void SetEnabled(bool isEnabled)
    {
        // Read before the write so a change can be detected. Setting the current value still
        // writes but logs nothing.
        var oldStatus = GetFlagStore().GetFlag();
        GetFlagStore().SetFlag(isEnabled);
        if (oldStatus != isEnabled)
            GetLogger().LogInfo(isEnabled ? StringResolver.GetString(-3853671) : StringResolver.GetString(-3853729));
    }
}
