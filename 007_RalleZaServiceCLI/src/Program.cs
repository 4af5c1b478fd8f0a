/*
 * Command-line entry point that reads or writes one engine variable through the CLI server. Main
 * checks the arguments and the MM_ENGINE_PIPENAME environment variable, builds a ConfigStore and
 * dispatches "getvar" or "setvar". Every failure path ends in Exit, which prints a message and
 * ends the process with a code from ExitCodes.
 */
using System;
using RalleZa;
using RalleZa.CommandTypes.CLI;
using RalleZa.CommandTypes.Operations;
using RalleZa.Service.Configuration;

namespace RalleZa.Service.CLI
{
    /// <summary>
    /// The numeric values are the process exit codes a caller sees.
    /// </summary>
    enum ExitCodes
    {
        Success = 0,
        Error = 1,
        Exception = 2,
        UnhandledException = 3,
        InvalidArgument = 4,
        MissingArgument = 5,
        InvalidData = 6,
        MissingEnvironmentVariable = 7,
    }

    internal class Program
    {
        private static void Main(string[] args)
        {
            // Exit calls Environment.Exit and does not return, so the process ends here and
            // nothing after it runs.
            if (args.Length == 0)
            {
                Exit(ExitCodes.Error, "No arguments specified.");
            }

            // The agent's brand names the settings the CLI host's port is read from.
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);

            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionEventHandlerCallback;

            try
            {
                // Only the process-level environment is read, and an unset or blank value stops
                // with exit code 7.
                string enginePipeName = Environment.GetEnvironmentVariable("MM_ENGINE_PIPENAME", EnvironmentVariableTarget.Process);
                if (string.IsNullOrWhiteSpace(enginePipeName))
                {
                    Exit(ExitCodes.MissingEnvironmentVariable, "Engine PipeName environment variable is null or white space.");
                }

                string command = args[0];
                if (string.IsNullOrWhiteSpace(command))
                {
                    Exit(ExitCodes.MissingArgument, "Command argument is null or white space.");
                }

                switch (command)
                {
                    case "getvar":
                    case "setvar":
                        if (args.Length < 2)
                        {
                            Exit(ExitCodes.MissingArgument, "Setvar command specified without variable argument.");
                        }

                        string variable = args[1];
                        if (string.IsNullOrWhiteSpace(variable))
                        {
                            Exit(ExitCodes.MissingArgument, "Variable argument is null or white space.");
                        }

                        var cliManager = new ConfigStore(enginePipeName);
                        if (command == "getvar")
                        {
                            // Writes the value without a trailing newline, so stdout holds only
                            // the value.
                            Console.Write(cliManager.GetVariable(variable));
                        }
                        else if (command == "setvar")
                        {
                            // With no third argument the variable is set to an empty string.
                            string value = (args.Length > 2) ? args[2] : string.Empty;
                            // A false result exits with code 6. A server error instead throws from
                            // InvokeOperation and reaches the catch below with code 2.
                            if (!cliManager.SetVariable(variable, value))
                            {
                                Exit(ExitCodes.InvalidData, "Unable to set variable '" + variable + "' to value: '" + value + "'.");
                            }
                        }
                        break;
                    default:
                        Exit(ExitCodes.InvalidArgument, "Unknown argument '" + command + "'.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Connection failures and server errors arrive here. Only the outer message is
                // printed, not any inner exception.
                Exit(ExitCodes.Exception, ex.Message);
            }
        }
        private static void UnhandledExceptionEventHandlerCallback(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case exit code 3 is used.
            var exception = (e.ExceptionObject as Exception);
            if (exception == null)
            {
                Exit(ExitCodes.UnhandledException, "Unknown unhandled exception");
                return;
            }

            Exit(ExitCodes.Exception, exception.Message);
        }
        private static void Exit(ExitCodes exitCode, string message)
        {
            // Blank messages are skipped, and messages go to standard output just as the getvar
            // value does.
            if (!string.IsNullOrWhiteSpace(message))
            {
                Console.WriteLine(message);
            }

            Environment.Exit((int)exitCode);
        }
    }
}
