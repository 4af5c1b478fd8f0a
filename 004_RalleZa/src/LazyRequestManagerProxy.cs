/*
 * Wraps a request manager factory and forwards install task status updates to a handler that is
 * built on first use, with this proxy handed to the handler factory.
 */
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;
using System;

internal sealed class LazyRequestManagerProxy : ScopedFactory<IRequestManager>, IRequestManagerProxy, IInstallTaskStatusHandler
{
    private readonly Lazy<IInstallTaskStatusHandler> _handler;

    public LazyRequestManagerProxy(Func<IRequestManager> factory, Func<ScopedFactory<IRequestManager>, IInstallTaskStatusHandler> handlerFactory) : base(factory)
    {
        if (handlerFactory == null)
        {
            throw new ArgumentNullException(StringResolver.GetString(-3852116));
        }

        // Deferring the call means the handler factory never runs during construction. It runs at
        // the first UpdateStatus, once, even if calls arrive together.
        _handler = new Lazy<IInstallTaskStatusHandler>(() => handlerFactory(this));
    }

    private IInstallTaskStatusHandler GetHandler()
    {
        return _handler.Value;
    }

    public void UpdateStatus(AgentInstallTaskStatus status)
    {
        GetHandler().UpdateStatus(status);
    }
}
