/*
 * Opens log scopes that callers dispose, e.g. in a using block.
 */
namespace RalleZa.Service.Injection
{
    using System;

    public interface ILogScopeProvider
    {
        IDisposable BeginScope();

        IDisposable BeginNamedScope(
            string name);
    }
}
