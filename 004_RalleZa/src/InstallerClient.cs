/*
 * Runs an external installer executable as a hidden child process to install or uninstall
 * packages, and turns its exit status into a typed result. The constructor fixes the executable
 * path, feed configuration and a random six-character session id. InstallPackage and
 * UninstallPackage pass their operation kind to RunOperation. BuildArguments puts together a
 * command line from the operation switch, the session id, runtime SSL and proxy settings and any
 * extra key/value pairs. RunProcess sends the configuration as JSON on standard input, waits up to
 * two hours, and ToExitCode maps the returned integer onto SMClientExitCode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

using ELLEDEX.Framework.Utils;
using RalleZa.Types;
using RalleZa.Service.Configuration;

using Newtonsoft.Json;

/// <summary>
/// Runs the external package installer client.
/// </summary>
internal sealed partial class InstallerClient
{
    #region fields [private] ...............................................
    /// <summary>
    /// The pathname of the client executable.
    /// </summary>
    private readonly string ClientPathname;

    /// <summary>
    /// The feed source configuration passed to the client.
    /// </summary>
    private readonly FeedSourceConfig Configuration;

    /// <summary>
    /// The optional flag given at construction.
    /// </summary>
    private readonly bool Option;

    /// <summary>
    /// The random session identifier.
    /// </summary>
    private readonly string SessionId;
    #endregion

    #region constructors ....................................................
    /// <summary>
    /// [Constructor] Default.
    /// </summary>
    /// <param name="clientPathname">The pathname of the client executable.</param>
    /// <param name="configuration">The feed source configuration.</param>
    /// <param name="option">The optional flag.</param>
    public InstallerClient(string clientPathname, FeedSourceConfig configuration, bool option = false)
    {
        ClientPathname = clientPathname;
        Configuration = configuration;
        Option = option;
        // The session id is made before the file check, so it is set even on an instance whose
        // constructor then throws; it tags both the client's arguments and this instance's trace
        // entries.
        SessionId = GenerateSessionId(6);

        // A missing executable stops construction here, rather than at Process.Start later on.
        if (!IOOperations.FileExists(clientPathname))
            throw new ArgumentException(StringResolver.GetString(-3821886) + clientPathname + StringResolver.GetString(-3802001));
    }
    #endregion

    #region fields (static) [private] ......................................
    /// <summary>
    /// The random generator.
    /// </summary>
    private static readonly Lazy<Random> RandomGenerator = new Lazy<Random>();

    /// <summary>
    /// The client process timeout, in milliseconds.
    /// </summary>
    private static readonly int ProcessTimeout = (int)TimeSpan.FromHours(2).TotalMilliseconds;
    #endregion

    #region methods [public] ...............................................
    /// <summary>
    /// Installs the specified package.
    /// </summary>
    public (SMClientExitCode, OperationResult2) InstallPackage(string name, string version, string arguments)
    {
        // The operation value picks the leading switch that BuildArguments writes.
        return RunOperation(ClientOperation.Install, name, version, arguments);
    }

    /// <summary>
    /// Uninstalls the specified package.
    /// </summary>
    public (SMClientExitCode, OperationResult2) UninstallPackage(string name, string version, string arguments)
    {
        return RunOperation(ClientOperation.Uninstall, name, version, arguments);
    }
    #endregion

    #region methods (helpers) [private] .....................................
    /// <summary>
    /// Reads and deserializes the specified JSON file.
    /// </summary>
    private T ReadJsonFile<T>(string pathname) where T : class, new()
    {
        // Blank or whitespace-only paths are rejected as null-like arguments, not passed on to the
        // file check.
        if (string.IsNullOrWhiteSpace(pathname))
            throw new ArgumentNullException(StringResolver.GetString(-3823464), StringResolver.GetString(-3823467));

        if (!IOOperations.FileExists(pathname))
            throw new FileNotFoundException(StringResolver.GetString(-3823376) + pathname + StringResolver.GetString(-3823385), pathname);

        string content = IOOperations.Read(pathname);
        // An empty or whitespace-only file raises a general exception instead of being
        // deserialized.
        if (string.IsNullOrWhiteSpace(content))
            throw new Exception(StringResolver.GetString(-3823376) + pathname + StringResolver.GetString(-3823404));

        // A file containing only the JSON literal null deserializes to null, so callers may still
        // get null even though T has a parameterless constructor.
        return JsonConvert.DeserializeObject<T>(content);
    }

    /// <summary>
    /// Converts the process exit code to a client exit code.
    /// </summary>
    private static SMClientExitCode ToExitCode(int exitCode)
    {
        SMClientExitCode result = SMClientExitCode.UnknownExitCode;
        // Only exact enum values are kept: 3010 becomes RebootIsRequired, while 42 or any negative
        // code falls back to UnknownExitCode.
        if (Enum.IsDefined(typeof(SMClientExitCode), exitCode))
            result = (SMClientExitCode)exitCode;

        return result;
    }

    /// <summary>
    /// Builds the command line arguments of the client.
    /// </summary>
    private string BuildArguments(ClientOperation operation, KeyValuePair<string, string>[] parameters)
    {
        StringBuilder builder = new StringBuilder();
        // Exactly one operation switch always leads the argument string, before any other
        // parameter.
        switch (operation)
        {
            case ClientOperation.Scan:
                StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822790), null, null);
                break;
            case ClientOperation.Install:
                StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822793), null, null);
                break;
            case ClientOperation.Uninstall:
                StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822815), null, null);
                break;
            default:
                // Scan, Install and Uninstall each have a branch, so this is reached only by
                // integers cast to ClientOperation that match none of them.
                throw new ArgumentOutOfRangeException(StringResolver.GetString(-3822831), operation, string.Format(StringResolver.GetString(-3822834), operation));
        }

        // The session id is always passed, so each client run can be matched with the traces
        // written under the same id.
        StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3809257), SessionId, StringResolver.GetString(-3822747));

        if (RuntimeSettings.IgnorePatchSSLErrors)
            StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822756), null, StringResolver.GetString(-3822747));

        // An explicit proxy takes priority; the other branch is only checked when no explicit
        // proxy is set.
        if (RuntimeSettings.UseProxyServer)
        {
            // The proxy address is written as an http scheme, the configured host name, a
            // separator string and the port.
            StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822778), Uri.UriSchemeHttp + Uri.SchemeDelimiter + RuntimeSettings.ProxyServerName + StringResolver.GetString(-3822677) + RuntimeSettings.ProxyServerPort.ToString(), StringResolver.GetString(-3822747));

            // The username is only passed when both username and password are non-blank; only the
            // username is added at this step.
            if (!string.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerUsername) && !string.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerPassword))
                StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822685), RuntimeSettings.ProxyServerUsername, StringResolver.GetString(-3822747));
        }
        else if (!RuntimeSettings.UseDefaultSystemProxySettings)
        {
            // This switch is added only when neither an explicit proxy nor the system default
            // proxy settings are in use.
            StringBuilderExtensions.AppendParameter(builder, StringResolver.GetString(-3822697), null, StringResolver.GetString(-3822747));
        }

        if (parameters != null)
        {
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                // Entries with blank keys are skipped; a null value is still handed to
                // AppendParameter.
                if (!string.IsNullOrWhiteSpace(parameter.Key))
                    StringBuilderExtensions.AppendParameter(builder, parameter.Key, parameter.Value, StringResolver.GetString(-3822747));
            }
        }

        return builder.ToString();
    }

    /// <summary>
    /// Runs the client with the specified arguments and passes the configuration on its standard input.
    /// </summary>
    /// <returns>Returns the exit code of the client.</returns>
    private int RunProcess(string arguments)
    {
        using (Process process = new Process())
        {
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = ClientPathname;
            // Shell execution must be off for standard input to be redirected.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.RedirectStandardInput = true;

            // Start returning false is turned into an exception, so callers never wait on a
            // process that was not started.
            if (!process.Start())
                throw new Exception(StringResolver.GetString(-3822715));

            string configuration = JsonConvert.SerializeObject(Configuration);
            // The configuration travels on standard input, not on the command line, written as one
            // line of JSON after the process has started.
            process.StandardInput.WriteLine(configuration);

            // ProcessTimeout is two hours, i.e. 7,200,000 milliseconds; a run that takes longer is
            // killed and reported as a timeout.
            if (!process.WaitForExit(ProcessTimeout))
            {
                try {
                    // Kill can throw if the process exits between the timeout and this call;
                    // swallowing it makes the TimeoutException below the one the caller sees.
                    process.Kill();
                } catch {
                    //  non-blocking
                }

                throw new TimeoutException(StringResolver.GetString(-3822639) + arguments + StringResolver.GetString(-3802001));
            }

            // ExitCode can be read here because WaitForExit has reported that the process ended.
            return process.ExitCode;
        }
    }

    /// <summary>
    /// Traces the specified message.
    /// </summary>
    private void Trace(string message)
    {
        // Blank messages are dropped instead of being written as empty entries.
        if (string.IsNullOrWhiteSpace(message))
            return;

        // The trace category is a fixed prefix followed by the session id, which keeps entries
        // from different instances apart.
        TraceLog.Trace(StringResolver.GetString(-3823067) + SessionId, message, false);
    }

    /// <summary>
    /// Generates a random session identifier of the specified length.
    /// </summary>
    private static string GenerateSessionId(int length)
    {
        // The character set is repeated length times and one random character is drawn from each
        // copy, so length 6 gives six independent draws from the same set.
        return new string(Enumerable.Repeat(StringResolver.GetString(-3823084), length)
            .Select(characters => characters[RandomGenerator.Value.Next(characters.Length)])
            .ToArray());
    }

    /// <summary>
    /// Joins the string representations of the specified values.
    /// </summary>
    private static string JoinValues<T>(IEnumerable<T> values)
    {
        // A null sequence is rejected up front; an empty one gives an empty string.
        if (values == null)
            throw new ArgumentNullException(StringResolver.GetString(-3823007), StringResolver.GetString(-3823010));

        // Each value's ToString result is joined with the resolved separator string.
        return string.Join(StringResolver.GetString(-3802671), values.Select(value => value.ToString()).ToArray());
    }
    #endregion

    #region types ...........................................................
    /// <summary>
    /// The operations of the client.
    /// </summary>
    private enum ClientOperation
    {
        /// <summary>
        /// The explicit numbers keep these values stable; BuildArguments turns each one into its
        /// own switch.
        /// </summary>
        Scan = 0,
        Install = 1,
        Uninstall = 2,
    }

    /// <summary>
    /// The exit codes of the client.
    /// </summary>
    internal enum SMClientExitCode
    {
        /// <summary>
        /// These values must equal the integers the client process returns, since ToExitCode casts
        /// them directly with no translation.
        /// </summary>
        Success = 0,
        CommandArgumentException = 1,
        HttpResponseException = 2,
        ScriptExecution = 3,
        ScriptExecutionTimeout = 4,
        ChecksumMismatch = 5,
        MsiInstallationInProgress = 6,
        ApplicationIsRunning = 7,
        InvalidCustomParameters = 8,
        ScriptError = 9,
        ScriptWarning = 10,
        PrerequisitesNotMet = 1603,
        RebootIsRequired = 3010,
        ResumeAfterReboot = 3011,
        ProductIsPreInstalled = 4000,
        ProductIsAlreadyInstalled = 4001,
        ProductDoesNotExist = 4002,
        DowngradeIsNotSupported = 4003,
        /// <summary>
        /// ToExitCode assigns UnknownExitCode for any undefined code; a process that actually
        /// returns 9999 maps to UnknownException instead.
        /// </summary>
        UnknownExitCode = 9998,
        UnknownException = 9999,
    }
    #endregion
}
