/*
 * Single parameterless action to execute.
 */
namespace RalleZa.Service.Backup.OCI.Scheduler
{
    public interface IExecutable
    {
        void Execute();
    }
}
