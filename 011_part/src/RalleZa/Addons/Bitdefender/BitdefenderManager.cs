using System;
using System.Diagnostics;
using System.IO;
using RalleZa.Addons.Bitdefender.Logging;

namespace RalleZa.Addons.Bitdefender
{
    /// <summary>
    /// Drives the Bitdefender endpoint agent: the installer runs as a process, and everything else
    /// is asked of the installed agent over its local pipe.
    /// </summary>
    public sealed class BitdefenderManager
    {
        private readonly string pipePath;

        private readonly ILoggingFacade logger;

        public BitdefenderManager(string pipePath, ILoggingFacade logger)
        {
            this.pipePath = pipePath;
            this.logger = logger;
        }

        /// <summary>
        /// Waits for the installer to exit; any exit code but 0 throws.
        /// </summary>
        public void RunInstaller(string installerPath, string installerArguments)
        {
            this.logger.Log("Running the installer '" + installerPath + "'...");
            var startInfo = new ProcessStartInfo(installerPath, installerArguments ?? string.Empty)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (var process = Process.Start(startInfo))
            {
                process.WaitForExit();
                this.logger.Log("The installer exited with code " + process.ExitCode + ".");
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("The installer exited with code " + process.ExitCode + ".");
                }
            }
        }

        public bool Uninstall()
        {
            this.logger.Log("Uninstalling...");
            return bool.Parse(ProductPipe.Send(this.pipePath, "UNINSTALL")[0]);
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

        public bool IsUpToDate()
        {
            return bool.Parse(ProductPipe.Send(this.pipePath, "ISUPTODATE")[0]);
        }

        public void StartUpdate()
        {
            this.logger.Log("Starting an update...");
            ProductPipe.Send(this.pipePath, "UPDATE");
        }

        public void StartQuickScan()
        {
            this.logger.Log("Starting a quick scan...");
            ProductPipe.Send(this.pipePath, "SCAN QUICK");
        }

        public void StartFullScan()
        {
            this.logger.Log("Starting a full scan...");
            ProductPipe.Send(this.pipePath, "SCAN FULL");
        }
    }
}
