namespace RalleZa.Types
{
    public enum WSBNotificationType
    {
        BackupStarted,
        BackupInProgress,
        BackupFinalizedSuccessfully,
        BackupFinalizedSuccessfullyWithWarnings,
        Error,
        WSBNotification
    }
}
