using RalleZa.Types;

internal interface IServerModuleLocator
{
    ServerModuleInfo GetModuleInfo(int moduleId);
}
