/*
 * Object-typed enumerator: MoveNext advances, CurrentItem reads, Reset rewinds.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem
{
    internal interface IUntypedEnumerator
    {
        bool MoveNext();

        object CurrentItem();

        void Reset();
    }
}
