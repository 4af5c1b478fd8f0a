/*
 * Begins logging scopes, unnamed or named, returned as IDisposable handles.
 */
using System;

public interface ILogScopeProvider
{
    IDisposable BeginScope();

    IDisposable BeginScope(string name);
}
