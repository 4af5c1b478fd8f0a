/*
 * Supplies the current fx session through one parameterless call.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem.Cache
{
    using RalleZa.Service.Backup.OCI.FileSystem;

    public interface ISessionProvider
    {
        fx GetSession();
    }
}
