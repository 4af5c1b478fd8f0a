/*
 * Exposes one parameterless Close call for its owners to invoke.
 */
namespace RalleZa.Service
{
    public interface IClosable
    {
        void Close();
    }
}
