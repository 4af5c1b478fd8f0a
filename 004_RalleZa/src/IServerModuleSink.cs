/*
 * Accepts the ServerModuleType to apply through SetModuleType.
 */
using RalleZa.Types;

internal interface IServerModuleSink
{
    void SetModuleType(ServerModuleType moduleType);
}
