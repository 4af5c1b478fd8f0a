using RalleZa.Common.Threading;

internal sealed class ContextNameProvider : INameProvider
{
    private IAsyncContextService<TextValue> contextService;

    public ContextNameProvider(IAsyncContextService<TextValue> contextService)
    {
        this.contextService = contextService;
    }

    /// <summary>
    /// Null when no context object is set for the current flow.
    /// </summary>
    public string GetName()
    {
        return contextService.GetContextObject()?.GetValue();
    }
}
