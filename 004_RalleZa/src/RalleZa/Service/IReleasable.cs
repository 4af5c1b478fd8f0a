/*
 * Exposes one parameterless Release call for its owners to invoke.
 */
namespace RalleZa.Service
{
    internal interface IReleasable
    {
        void Release();
    }
}
