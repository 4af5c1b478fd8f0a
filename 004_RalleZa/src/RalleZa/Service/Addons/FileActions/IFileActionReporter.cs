/*
 * Records file actions and reports failed ones for a path, flagged as file or directory.
 */
namespace RalleZa.Service.Addons.FileActions
{
    using RalleZa.Types.FileActions;

    public interface IFileActionReporter
    {
        /// <summary>
        /// The error type is nullable, so null is a valid argument.
        /// </summary>
        void ReportFileActionError(
            string path,
            bool isDirectory,
            FileActionErrorType? errorType);

        void RecordFileAction(
            FileActionEvent fileActionEvent);
    }
}
