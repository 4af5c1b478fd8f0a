/*
 * Typed enumerator that is also releasable.
 */
namespace RalleZa.Service.MonitoringAlerts
{
    using RalleZa.Service.Backup.OCI.FileSystem;

    internal interface ITypedEnumerator<T> : IUntypedEnumerator, IReleasable
    {
        /// <summary>
        /// The new method hides the object-typed one, so implementations supply both.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        new T CurrentItem();
    }
}
