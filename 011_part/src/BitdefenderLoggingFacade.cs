/*
 * Adapts a Logger to the Bitdefender add-on's ILoggingFacade, tagging each message with the source
 * "Ensemble"; blank messages, null exceptions and a null logger mean nothing is written.
 */
using System;
using RalleZa.Addons.Bitdefender.Logging;

public sealed class BitdefenderLoggingFacade : ILoggingFacade
{
    private readonly Logger logger;

    public BitdefenderLoggingFacade(Logger logger)
    {
        this.logger = logger;
    }

    public void Log(string message)
    {
        if (string.IsNullOrWhiteSpace(message)) return;

        this.logger?.Log("Ensemble", message);
    }

    public void Log(System.Exception exception)
    {
        if (exception == null) return;

        this.Log(exception.ToString());
    }
}
