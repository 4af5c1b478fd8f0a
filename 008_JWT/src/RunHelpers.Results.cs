using System;

/// <summary>How an action ended: without an error, or with the exception it threw.</summary>
public class Outcome
{
    public Outcome()
    {
    }

    public Outcome(Exception exception)
    {
        Exception = exception;
    }

    public Exception Exception { get; }

    public bool Succeeded => Exception == null;
}

/// <summary>An action's value, or the exception it threw instead.</summary>
public sealed class Result<T> : Outcome
{
    public Result(T value)
    {
        Value = value;
    }

    public Result(Exception exception) : base(exception)
    {
    }

    public T Value { get; }
}
