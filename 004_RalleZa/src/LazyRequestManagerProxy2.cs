using System;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Integrations.Obvenia.Edr;

/// <summary>
/// The target is built on first use rather than in the constructor, because its factory receives
/// this instance and so can depend on the proxy itself.
/// </summary>
internal sealed class LazyRequestManagerProxy2 : ScopedFactory<IRequestManager>, IObveniaApiClient, IObveniaEdrAgentSink
{
    private readonly Lazy<IObveniaEdrAgentSink> target;

    public LazyRequestManagerProxy2(Func<IRequestManager> requestManagerFactory, Func<ScopedFactory<IRequestManager>, IObveniaEdrAgentSink> targetFactory) : base(requestManagerFactory)
    {
        if (targetFactory == null)
        {
            throw new ArgumentNullException("targetFactory");
        }
        // Lazy defaults to thread-safe creation here, so concurrent first calls build the target
        // only once.
        this.target = new Lazy<IObveniaEdrAgentSink>(() => targetFactory(this));
    }

    private IObveniaEdrAgentSink GetTarget()
    {
        return this.target.Value;
    }

    public void OnAgentData(ObveniaEdrAgentDataDto data)
    {
        this.GetTarget().OnAgentData(data);
    }
}
