/*
 * Returns module information for a numeric module id.
 */
namespace RalleZa.Service.ModuleLoader
{
    using RalleZa.Types;

    internal interface IServerModuleCatalog
    {
        ServerModuleInfo GetModuleInfo(
            int moduleId);
    }
}
