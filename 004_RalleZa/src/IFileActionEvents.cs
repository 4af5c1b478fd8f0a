/*
 * Receives file action errors, with path, fatality and optional error type, and receives events.
 */
using RalleZa.Types.FileActions;

public interface IFileActionEvents
{
    void NotifyError(string path, bool isFatal, FileActionErrorType? errorType);

    void NotifyEvent(FileActionEvent fileActionEvent);
}
