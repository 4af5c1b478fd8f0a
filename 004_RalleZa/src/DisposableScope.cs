/*
 * Runs an action on a dependency created fresh by the stored factory on each Use call, then
 * disposes that dependency if it implements IDisposable, even when the action throws.
 */
using System;

/// <summary>
/// Creates a dependency, runs an action on it and disposes it afterwards.
/// </summary>
internal abstract class DisposableScope<T0>
    where T0 : class
{
    #region fields

    private readonly Func<T0> DependencyAccessor;

    #endregion fields

    #region constructor

    protected DisposableScope(Func<T0> DependencyAccessor)
    {
        this.DependencyAccessor = DependencyAccessor ?? throw new ArgumentNullException(nameof(DependencyAccessor));
    }

    #endregion constructor

    #region methods

    internal void Use(Action<T0> Function)
    {
        T0 Value = null;
        try
        {
            Value = this.DependencyAccessor.Invoke();
            Function.Invoke(Value);
        }
        finally
        {
            // Value stays null if the accessor throws, so the pattern fails and nothing is
            // disposed; a null from the accessor is passed to Function as is.
            if (Value is IDisposable Disposable)
            {
                Disposable.Dispose();
            }
        }
    }

    #endregion methods
}
