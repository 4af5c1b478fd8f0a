/*
 * Runs an external client executable to scan for, install or uninstall a product, then converts
 * its exit code to an SMClientExitCode. Each instance gets a six-character session id, which is
 * passed to the client as an argument and tags this runner's trace output. BuildArguments
 * assembles the operation token, session id, SSL and proxy settings, and custom key-value pairs.
 * RunProcess starts the client hidden, writes the payload to its standard input as one line of
 * JSON, and waits up to two hours. InstallClient and UninstallClient pass the operation and
 * product details to ltr.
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

namespace PCMonitorSrv
{
    internal sealed partial class InstallerClientRunner
    {
        /// <summary>
        /// Created on first use and shared by all instances to pick session-id characters.
        /// </summary>
        private static readonly Lazy<Random> random = new Lazy<Random>();

        private readonly string clientPath;

        /// <summary>
        /// Serialized to JSON and written to the client's standard input on each RunProcess call.
        /// </summary>
        private readonly ClientPayload payload;

        private readonly bool flag;

        /// <summary>
        /// Six random characters from GenerateRandomString, fixed for the life of the runner.
        /// </summary>
        private readonly string sessionId;

        public InstallerClientRunner(string clientPath, ClientPayload payload, bool flag = false)
        {
            this.clientPath = clientPath;
            this.payload = payload;
            this.flag = flag;
            // The session id is generated before the existence check. A missing client file throws
            // ArgumentException with the path in its message.
            sessionId = GenerateRandomString(6);
            if (!IOOperations.FileExists(clientPath))
            {
                throw new ArgumentException(StringLookup.dwy(-629714774).ToString() + clientPath + StringLookup.dwy(-629710321).ToString());
            }
        }

        /// <summary>
        /// Two hours is 7,200,000 milliseconds, well within int range for WaitForExit.
        /// </summary>
        private static readonly int processTimeout = Convert.ToInt32(TimeSpan.FromHours(2).TotalMilliseconds);

        public (SMClientExitCode, ProcessResult) InstallClient(string productName, string productVersion, string customParameters)
        {
            return ltr(ClientOperation.Install, productName, productVersion, customParameters);
        }

        public (SMClientExitCode, ProcessResult) UninstallClient(string productName, string productVersion, string customParameters)
        {
            return ltr(ClientOperation.Uninstall, productName, productVersion, customParameters);
        }

        /// <summary>
        /// Throws ArgumentNullException for a blank path, FileNotFoundException for a missing file,
        /// and a plain Exception for blank content. Only after these checks is the text
        /// deserialized with Json.NET.
        /// </summary>
        private T ReadJsonFile<T>(string path) where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(StringLookup.dwy(-629723536).ToString(), StringLookup.dwy(-629723547).ToString());
            }
            if (!IOOperations.FileExists(path))
            {
                throw new FileNotFoundException(StringLookup.dwy(-629723496).ToString() + path + StringLookup.dwy(-629723465).ToString(), path);
            }
            string content = IOOperations.Read(path);
            if (string.IsNullOrWhiteSpace(content))
            {
                throw new Exception(StringLookup.dwy(-629723496).ToString() + path + StringLookup.dwy(-629723484).ToString());
            }
            return JsonConvert.DeserializeObject<T>(content);
        }

        /// <summary>
        /// Maps a raw exit code to a defined enum member, or to UnknownExitCode if none matches.
        /// For example, 3010 gives RebootIsRequired, 4002 gives ProductDoesNotExist, and 11 or 42
        /// gives UnknownExitCode.
        /// </summary>
        private static SMClientExitCode ToExitCode(int exitCode)
        {
            SMClientExitCode result = SMClientExitCode.UnknownExitCode;
            if (Enum.IsDefined(typeof(SMClientExitCode), exitCode))
            {
                result = (SMClientExitCode)exitCode;
            }
            return result;
        }

        private string BuildArguments(ClientOperation operation, KeyValuePair<string, string>[] parameters)
        {
            StringBuilder arguments = new StringBuilder();
            // Exactly one operation token comes first. Any other operation value throws
            // ArgumentOutOfRangeException.
            switch (operation)
            {
                case ClientOperation.Scan:
                    ArgumentWriter.olf(arguments, StringLookup.dwy(-629723438).ToString(), null, null);
                    break;
                case ClientOperation.Install:
                    ArgumentWriter.olf(arguments, StringLookup.dwy(-629723449).ToString(), null, null);
                    break;
                case ClientOperation.Uninstall:
                    ArgumentWriter.olf(arguments, StringLookup.dwy(-629723447).ToString(), null, null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.dwy(-629723399).ToString(), operation, string.Format(StringLookup.dwy(-629723410).ToString(), operation));
            }
            // The session id is always passed, directly after the operation token.
            ArgumentWriter.olf(arguments, StringLookup.dwy(-629707973).ToString(), sessionId, StringLookup.dwy(-629723339).ToString());
            if (RuntimeSettings.IgnorePatchSSLErrors)
            {
                ArgumentWriter.olf(arguments, StringLookup.dwy(-629723332).ToString(), null, StringLookup.dwy(-629723339).ToString());
            }
            // An explicit proxy is passed as an http URL built from the server name and port. The
            // username follows only when both username and password are non-blank, and the
            // password itself is not put on the command line. Without an explicit proxy, a
            // separate flag is added unless the system proxy settings are to be used.
            if (RuntimeSettings.UseProxyServer)
            {
                ArgumentWriter.olf(arguments, StringLookup.dwy(-629723306).ToString(), Uri.UriSchemeHttp + Uri.SchemeDelimiter + RuntimeSettings.ProxyServerName + StringLookup.dwy(-629723325).ToString() + RuntimeSettings.ProxyServerPort.ToString(), StringLookup.dwy(-629723339).ToString());
                if (!string.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerUsername) && !string.IsNullOrWhiteSpace(RuntimeSettings.ProxyServerPassword))
                {
                    ArgumentWriter.olf(arguments, StringLookup.dwy(-629723317).ToString(), RuntimeSettings.ProxyServerUsername, StringLookup.dwy(-629723339).ToString());
                }
            }
            else if (!RuntimeSettings.UseDefaultSystemProxySettings)
            {
                ArgumentWriter.olf(arguments, StringLookup.dwy(-629723289).ToString(), null, StringLookup.dwy(-629723339).ToString());
            }
            // Custom parameters come last, in array order. Pairs with a blank key are skipped, and
            // a null array adds nothing.
            if (parameters != null)
            {
                foreach (KeyValuePair<string, string> parameter in parameters)
                {
                    if (!string.IsNullOrWhiteSpace(parameter.Key))
                    {
                        ArgumentWriter.olf(arguments, parameter.Key, parameter.Value, StringLookup.dwy(-629723339).ToString());
                    }
                }
            }
            return arguments.ToString();
        }

        /// <summary>
        /// Standard input is redirected so the payload can be written after Start; the
        /// StandardInput stream only exists once the process has started.
        /// </summary>
        private int RunProcess(string arguments)
        {
            using (Process process = new Process())
            {
                process.StartInfo.Arguments = arguments;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.FileName = clientPath;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.RedirectStandardInput = true;
                if (!process.Start())
                {
                    throw new Exception(StringLookup.dwy(-629723243).ToString());
                }
                string serializedPayload = JsonConvert.SerializeObject(payload);
                process.StandardInput.WriteLine(serializedPayload);
                // On timeout, a kill is attempted with its own errors ignored, and a
                // TimeoutException naming the arguments is thrown. The using block disposes the
                // Process either way.
                if (!process.WaitForExit(processTimeout))
                {
                    try { process.Kill(); } catch { }
                    throw new TimeoutException(StringLookup.dwy(-629723207).ToString() + arguments + StringLookup.dwy(-629710321).ToString());
                }
                // Returns the raw exit code, which ToExitCode maps to an enum member.
                return process.ExitCode;
            }
        }

        private void TraceOutput(string output)
        {
            if (string.IsNullOrWhiteSpace(output))
            {
                return;
            }
            // Blank output is not traced. The category ends with the session id, so all lines from
            // one runner share it.
            TraceLog.Trace(StringLookup.dwy(-629723147).ToString() + sessionId, output, false);
        }

        private static string GenerateRandomString(int length)
        {
            // Repeats the character set length times and takes one random character from each
            // copy. A length of 6 therefore gives six characters, repeats allowed.
            return new string((from chars in Enumerable.Repeat(StringLookup.dwy(-629723164).ToString(), length)
                               select chars[random.Value.Next(chars.Length)]).ToArray());
        }

        /// <summary>
        /// Throws on a null sequence. Otherwise it joins each item's ToString with a fixed
        /// separator, and an empty sequence gives an empty string.
        /// </summary>
        private static string JoinToString<T>(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(StringLookup.dwy(-629724151).ToString(), StringLookup.dwy(-629724098).ToString());
            }
            return string.Join(StringLookup.dwy(-629710407).ToString(), (from item in items
                                                                         select item.ToString()).ToArray());
        }

        /// <summary>
        /// Members without an explicit value count on from the previous one. Success is 0 and
        /// ScriptWarning is 10, ResumeAfterReboot is 3011, ProductIsAlreadyInstalled through
        /// DowngradeIsNotSupported are 4001 to 4003, and UnknownException is 9999.
        /// </summary>
        internal enum SMClientExitCode
        {
            Success,
            CommandArgumentException,
            HttpResponseException,
            ScriptExecution,
            ScriptExecutionTimeout,
            ChecksumMismatch,
            MsiInstallationInProgress,
            ApplicationIsRunning,
            InvalidCustomParameters,
            ScriptError,
            ScriptWarning,
            PrerequisitesNotMet = 1603,
            RebootIsRequired = 3010,
            ResumeAfterReboot,
            ProductIsPreInstalled = 4000,
            ProductIsAlreadyInstalled,
            ProductDoesNotExist,
            DowngradeIsNotSupported,
            UnknownExitCode = 9998,
            UnknownException
        }

        /// <summary>
        /// Chooses which operation token BuildArguments writes first.
        /// </summary>
        private enum ClientOperation
        {
            Scan,
            Install,
            Uninstall
        }
    }
}
