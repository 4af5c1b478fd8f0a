/*
 * Result of a check: runs it and reports message, error code, kind, name and exit code.
 */
namespace RalleZa.Service.Monitoring
{
    using RalleZa.Types;

    internal interface IOperationResult
    {
        void Execute();

        string GetMessage();

        ErrorCode GetErrorCode();

        /// <summary>
        /// Returns a CheckKind, the same kind GetCachedChecks filters on.
        /// </summary>
        CheckKind GetOutput();

        string GetName();

        int GetExitCode();
    }
}
