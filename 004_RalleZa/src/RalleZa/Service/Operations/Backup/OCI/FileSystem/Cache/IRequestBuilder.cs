/*
 * Builds an rf request from a path string.
 */
namespace RalleZa.Service.Operations.Backup.OCI.FileSystem.Cache
{
    using RalleZa.Service.Backup.OCI.FileSystem;

    internal interface IRequestBuilder
    {
        rf Build(
            string path);
    }
}
