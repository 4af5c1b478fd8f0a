namespace RalleZa.Service.Configuration.Enums
{
    /// <summary>
    /// Windows Update result codes that the agent treats by name.
    /// </summary>
    public enum WUErrorCodes : uint
    {
        /// <summary>WU_S_ALREADY_INSTALLED.</summary>
        UpdateAlreadyInstalled = 0x00240006,
        /// <summary>WU_E_NO_UPDATE.</summary>
        NoUpdatesToInstall = 0x80240024,
        /// <summary>WU_E_UPDATE_NOT_PROCESSED: a queued update that was not processed.</summary>
        QueuedUpdateNotFound = 0x80240035
    }
}
