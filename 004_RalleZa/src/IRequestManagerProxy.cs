/// <summary>
/// The install status handler that sends the statuses to the server through the request manager
/// (LazyRequestManagerProxy, as ServiceModule2 registers it).
/// </summary>
internal interface IRequestManagerProxy : IInstallTaskStatusHandler
{
}
