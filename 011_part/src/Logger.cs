using System;

/// <summary>
/// The add-on manager's log: each entry has a source tag and a message or an exception.
/// </summary>
public interface Logger
{
    void Log(string source, string message);

    void Log(string source, Exception exception);
}
