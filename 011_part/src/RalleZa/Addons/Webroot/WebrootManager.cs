using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using RalleZa.Addons.Webroot.Logging;
using RalleZa.Addons.Webroot.Types;
using Status = RalleZa.CommandTypes.Addons.Webroot.Status;

namespace RalleZa.Addons.Webroot
{
    /// <summary>
    /// Drives Webroot SecureAnywhere: the installer runs as a process with the key and group, and
    /// everything else is asked of the installed agent over its local pipe.
    /// </summary>
    public sealed class WebrootManager
    {
        /// <summary>
        /// The installer exit code that means "installed, restart to finish".
        /// </summary>
        public const int RebootRequiredExitCode = 3010;

        private readonly string pipePath;

        private readonly string installerPath;

        private readonly ILoggingFacade logger;

        public WebrootManager(string pipePath, string installerPath, ILoggingFacade logger)
        {
            this.pipePath = pipePath;
            this.installerPath = installerPath;
            this.logger = logger;
        }

        /// <summary>
        /// Waits for the installer to exit and returns its exit code.
        /// </summary>
        public int Install(string key, string group)
        {
            this.logger.Log("Running the installer '" + this.installerPath + "'...");
            var arguments = "--key \"" + key + "\"";
            if (!string.IsNullOrWhiteSpace(group))
            {
                arguments += " --group \"" + group + "\"";
            }
            var startInfo = new ProcessStartInfo(this.installerPath, arguments) { UseShellExecute = false, CreateNoWindow = true };
            using (var process = Process.Start(startInfo))
            {
                process.WaitForExit();
                this.logger.Log("The installer exited with code " + process.ExitCode + ".");
                return process.ExitCode;
            }
        }

        public void Uninstall(string action)
        {
            this.logger.Log("Uninstalling (" + action + ")...");
            ProductPipe.Send(this.pipePath, "UNINSTALL " + action);
        }

        /// <summary>
        /// An agent that does not answer on its pipe is not installed.
        /// </summary>
        public bool IsInstalled()
        {
            try
            {
                return bool.Parse(ProductPipe.Send(this.pipePath, "ISINSTALLED")[0]);
            }
            catch (Exception exception) when (exception is TimeoutException || exception is IOException)
            {
                this.logger.Log(exception);
                return false;
            }
        }

        public void DeepScan()
        {
            this.logger.Log("Starting a deep scan...");
            ProductPipe.Send(this.pipePath, "SCAN DEEP");
        }

        public void Cleanup()
        {
            this.logger.Log("Starting a cleanup...");
            ProductPipe.Send(this.pipePath, "CLEANUP");
        }

        public void Update()
        {
            this.logger.Log("Starting an update...");
            ProductPipe.Send(this.pipePath, "UPDATE");
        }

        /// <summary>
        /// The agent answers one "Name=True|False" line per flag.
        /// </summary>
        public Status GetStatus()
        {
            var flags = new Dictionary<string, bool>();
            foreach (var line in ProductPipe.Send(this.pipePath, "STATUS"))
            {
                var parts = line.Split('=');
                flags[parts[0]] = bool.Parse(parts[1]);
            }
            return new Status
            {
                Scanning = flags["Scanning"],
                LicenseExpired = flags["LicenseExpired"],
                Infected = flags["Infected"],
                Managed = flags["Managed"],
                CurrentlyCleaning = flags["Cleaning"]
            };
        }

        public List<Threat> GetActiveThreats()
        {
            return this.GetThreats("ACTIVE");
        }

        /// <summary>
        /// Oldest first.
        /// </summary>
        public List<Threat> GetHistoryThreats()
        {
            return this.GetThreats("HISTORY");
        }

        public int GetActiveThreatsNumber()
        {
            return this.GetActiveThreats().Count;
        }

        /// <summary>
        /// The agent answers one "detection time (UTC, round-trip format)\tname\tpath" line per threat.
        /// </summary>
        private List<Threat> GetThreats(string list)
        {
            var threats = new List<Threat>();
            foreach (var line in ProductPipe.Send(this.pipePath, "THREATS " + list))
            {
                var parts = line.Split('\t');
                threats.Add(new Threat
                {
                    DetectionTime = DateTime.Parse(parts[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    Name = parts[1],
                    Path = parts[2]
                });
            }
            return threats;
        }
    }
}
