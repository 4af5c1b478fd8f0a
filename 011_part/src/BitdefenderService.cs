/*
 * Static wrapper that turns calls on one shared BitdefenderManager into OperationResult or
 * BooleanResult values. Initialize must run first: it stores the logger and builds the manager
 * from a pipe path and a facade over that same logger. Each operation catches any exception, logs
 * it and returns IsError with the exception's message, so callers get a result instead of a throw.
 */
using System;
using RalleZa.Addons.Bitdefender;
using RalleZa.CommandTypes.Operations;
using ILoggingFacade = RalleZa.Addons.Bitdefender.Logging.ILoggingFacade;

public sealed class BitdefenderService
{
    /// <summary>
    /// Set only by Initialize; every operation below calls through it.
    /// </summary>
    private static BitdefenderManager manager;

    private static Logger logger;

    public BitdefenderService()
    {
    }

    public static void Initialize(string pipePath, Logger log)
    {
        if (log == null)
        {
            // A missing logger is replaced with one that discards output, so the catch blocks
            // below can log without a null check.
            log = new NullLogger();
        }

        logger = log;
        // The facade and the service share one logger, so manager messages and service messages
        // end up in the same place.
        manager = new BitdefenderManager(pipePath, (ILoggingFacade) new BitdefenderLoggingFacade(log));
    }

    public static OperationResult Install(string installerPath, string installerArguments)
    {
        try
        {
            manager.RunInstaller(installerPath, installerArguments);
            // Only Install logs a success line; the other operations log only on failure.
            logger.Log("Install", "success");
            return new OperationResult {IsError = false};
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new OperationResult {IsError = true, ErrorMessage = exception.Message};
        }
    }

    public static BooleanResult Uninstall()
    {
        try
        {
            // Result carries the manager's answer; IsError is not set here, so it keeps its
            // default.
            return new BooleanResult
            {
                Result = manager.Uninstall()
            };
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new BooleanResult
            {
                IsError = true,
                ErrorMessage = exception.Message
            };
        }
    }

    public static BooleanResult IsInstalled()
    {
        try
        {
            return new BooleanResult
            {
                Result = manager.IsInstalled()
            };
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new BooleanResult
            {
                IsError = true,
                ErrorMessage = exception.Message
            };
        }
    }

    public static BooleanResult IsUpToDate()
    {
        try
        {
            return new BooleanResult
            {
                Result = manager.IsUpToDate()
            };
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new BooleanResult
            {
                IsError = true,
                ErrorMessage = exception.Message
            };
        }
    }

    public static OperationResult StartUpdate()
    {
        try
        {
            // Success here means only that StartUpdate returned without throwing.
            manager.StartUpdate();
            return new OperationResult {IsError = false};
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new OperationResult
            {
                IsError = true,
                ErrorMessage = exception.Message
            };
        }
    }

    public static OperationResult StartQuickScan()
    {
        try
        {
            manager.StartQuickScan();
            return new OperationResult {IsError = false};
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            // Same error result as the other operations, filled in field by field.
            var result = new OperationResult();
            result.IsError = true;
            result.ErrorMessage = exception.Message;
            return result;
        }
    }

    public static OperationResult StartFullScan()
    {
        try
        {
            manager.StartFullScan();
            return new OperationResult {IsError = false};
        }
        catch (Exception exception)
        {
            logger.Log("Install", exception);
            return new OperationResult
            {
                IsError = true,
                ErrorMessage = exception.Message
            };
        }
    }
}
