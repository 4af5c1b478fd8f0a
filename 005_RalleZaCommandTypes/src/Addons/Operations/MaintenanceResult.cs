/*
 * Adds a reboot-required flag and an exit code to the inherited error fields.
 */
namespace RalleZa.CommandTypes.Operations
{
    public class MaintenanceResult : OperationResult
    {
        public bool RebootRequired;
        public int ExitCode;

        public MaintenanceResult()
            : base()
        {
        }
    }
}
