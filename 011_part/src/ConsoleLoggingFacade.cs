/*
 * Provides a Logger that prints timestamped lines to the console, and a Webroot facade that
 * forwards add-on messages to any Logger under the source "Webroot".
 */
using System;
using RalleZa.Addons.Webroot.Logging;

public sealed class ConsoleLogger : Logger
{
    public ConsoleLogger()
    {
    }

    public void Log(string source, string message)
    {
        // A null source shows as "unknown" and a null message as "<null>" rather than as empty
        // text.
        Console.WriteLine("(" + System.DateTime.Now.ToString("yyyy.dd.MM HH:mm:ss") + ") " + (source ?? "unknown") +
                          " : " + (message ?? "<null>"));
    }

    public void Log(string source, System.Exception exception)
    {
        if (exception == null) return;

        Console.WriteLine("(" + System.DateTime.Now.ToString("yyyy.dd.MM HH:mm:ss") + ") " + (source ?? "unknown") +
                          " : " +
                          exception);
    }
}

public sealed class WebrootLoggingFacade : ILoggingFacade
{
    private readonly Logger logger;

    public WebrootLoggingFacade(Logger logger)
    {
        this.logger = logger;
    }

    public void Log(string message)
    {
        if (string.IsNullOrWhiteSpace(message)) return;

        // Whitespace-only messages were already dropped; a null logger drops the rest.
        this.logger?.Log("Webroot", message);
    }

    public void Log(System.Exception exception)
    {
        if (exception == null) return;

        this.Log(exception.ToString());
    }
}
