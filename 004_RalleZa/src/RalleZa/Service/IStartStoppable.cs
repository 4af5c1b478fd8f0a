/*
 * Exposes paired Start and Stop calls for its owners.
 */
namespace RalleZa.Service
{
    public interface IStartStoppable
    {
        void Start();

        void Stop();
    }
}
