/*
 * Returns a nullable FileActionErrorType for a given FileActionRequest.
 */
using RalleZa.Types.FileActions;

public interface IFileActionResultProvider
{
    FileActionErrorType? GetErrorType(FileActionRequest request);
}
