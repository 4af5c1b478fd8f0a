/*
 * Returns the server held by the MonitorService singleton, looked up again on each Resolve call.
 */
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.CommandHandlers.Communication;

internal sealed class LocalServerResolver : ILocalServerResolver
{
    public LocalServerResolver() { }

    public IServer Resolve() => MonitorService.GetInstance().GetServer();
}
