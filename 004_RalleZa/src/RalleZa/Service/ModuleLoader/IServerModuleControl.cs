/*
 * Enables a server module by its type.
 */
namespace RalleZa.Service.ModuleLoader
{
    using RalleZa.Types;

    internal interface IServerModuleControl
    {
        void EnableModule(
            ServerModuleType moduleType);
    }
}
