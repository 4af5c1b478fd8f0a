namespace RalleZa.WSB.Types
{
    public enum WSBNotificationType
    {
        /// <summary>Any other backup event.</summary>
        WSBNotification,
        Error,
        BackupStarted,
        BackupInProgress,
        BackupFinalizedSuccessfully,
        BackupFinalizedSuccessfullyWithWarnings,
    }
}
