/*
 * Supplies an untyped, object-based enumerator for callers without a type.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem
{
    internal interface IEnumeratorProvider
    {
        IUntypedEnumerator GetEnumerator2();
    }
}
