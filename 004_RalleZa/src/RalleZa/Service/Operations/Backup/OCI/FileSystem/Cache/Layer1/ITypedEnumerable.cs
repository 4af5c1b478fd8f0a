/*
 * Typed enumerable that also offers the untyped enumerator through GetEnumerator2.
 */
namespace RalleZa.Service.Operations.Backup.OCI.FileSystem.Cache.Layer1
{
    using RalleZa.Service.Backup.OCI.FileSystem;
    using RalleZa.Service.MonitoringAlerts;

    internal interface ITypedEnumerable<T> : IEnumeratorProvider
    {
        /// <summary>
        /// The returned enumerator is also an IUntypedEnumerator, so one object can serve both
        /// calls.
        /// </summary>
        ITypedEnumerator<T> GetEnumerator();
    }
}
