/*
 * Runs all checks and returns cached check results of one kind.
 */
namespace RalleZa.Service.Monitoring
{
    using RalleZa.Types;

    internal interface CheckSchedulerBase
    {
        /// <summary>
        /// T must be a class that implements IOperationResult.
        /// </summary>
        T[] GetCachedChecks<T>(
            CheckKind kind) where T : class, IOperationResult;

        void RunAllChecks();
    }
}
