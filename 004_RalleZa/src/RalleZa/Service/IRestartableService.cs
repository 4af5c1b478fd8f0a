/*
 * Adds a Restart call to IStartStoppable's Start and Stop calls.
 */
namespace RalleZa.Service
{

    internal interface IRestartableService : IStartStoppable
    {
        void Restart();
    }
}
