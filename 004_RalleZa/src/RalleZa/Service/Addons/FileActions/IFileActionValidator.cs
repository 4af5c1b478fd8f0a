/*
 * Checks a file action request and returns an error type or null.
 */
namespace RalleZa.Service.Addons.FileActions
{
    using RalleZa.Types.FileActions;

    public interface IFileActionValidator
    {
        FileActionErrorType? ValidateFileAction(
            FileActionRequest request);
    }
}
