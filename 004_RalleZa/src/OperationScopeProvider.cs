/*
 * Opens logging scopes that attach a trace identifier to the async context. The IDisposable
 * returned by UseContext ends the scope.
 */
using System;
using RalleZa.Common.Logging;
using RalleZa.Common.Threading;

internal sealed class OperationScopeProvider : ILogScopeProvider
{
	private IAsyncContextService<TextValue> asyncContextService;
	private IRegistrationService logger;

	public OperationScopeProvider(IAsyncContextService<TextValue> asyncContextService, IRegistrationService logger)
	{
		this.asyncContextService = asyncContextService;
		this.logger = logger;
	}

	#region ILogScopeProvider Members

	public IDisposable BeginScope()
	{
		return BeginScope(null);
	}

	public IDisposable BeginScope(string traceId)
	{
		if (traceId == null)
		{
			// Only null gets a generated Guid. An empty string is used as given.
			traceId = Guid.NewGuid().ToString();
		}

		TextValue currentContextObject = asyncContextService.GetContextObject();
		if (currentContextObject != null)
		{
			// Nesting scopes is allowed. The existing trace id is only reported alongside the new
			// one.
			logger.LogWarning("Starting a new work area when in an existing work area. Current trace identifier: " + currentContextObject.GetValue() + ". New: " + traceId);
		}

		return asyncContextService.UseContext(new TextValue(traceId));
	}

	#endregion
}
