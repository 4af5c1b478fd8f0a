/*
 * Downloads an update zip, checks it against the expected MD5, unpacks it into an updates folder
 * beside the running assembly, then starts the updater executable and returns without waiting for
 * it. The updater is moved from the unpacked files up into the assembly's own folder before it is
 * started. Between unpacking and starting the updater, it tries to uninstall the monitoring
 * watchdog within a time limit, using a runtime flag to alternate attempts across updates. Every
 * path is built from GetBinaryPath, and any exception inside the main try is logged and passed to
 * the registered failure handlers.
 */
using Ionic.Zip;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Log;
using ELLEDEX.Framework.Utils.Net;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

internal sealed class ServiceUpdater
{
    /// <summary>
    /// Name the download is saved under inside the updates folder; it is deleted once unpacked.
    /// </summary>
    private const string TemporalZipFileName = @"downloaded_update.zip";
    /// <summary>
    /// Updater name, looked for both among the unpacked files and in the binary folder it is copied
    /// to.
    /// </summary>
    private const string UpdateEngineFileName = @"AgentSelfUpdate.exe";

    #region --- Error Management ---

    public delegate void UpdateFailedHandler(Exception exception);

    /// <summary>
    /// Raised only from InstallUpdate's catch block, so an MD5 mismatch or a null update info
    /// returns false without notifying handlers.
    /// </summary>
    private event UpdateFailedHandler FailureHandler;

    public void AddFailureHandler(UpdateFailedHandler handler)
    {
        FailureHandler += handler;
    }

    public void RemoveFailureHandler(UpdateFailedHandler handler)
    {
        FailureHandler -= handler;
    }
    #endregion

    //--------------------------------------------------------------------------------------------------------------

    #region --- Download Update ---

    internal bool InstallUpdate(ServiceUpdateInfo serviceUpdateInfo, ProxySettings proxySettings)
    {
        // Returns before the log is opened, so nothing is written to Update.log in this case.
        if (serviceUpdateInfo == null)
            return false;

        var log = new Simple(GetBinaryPath() + "Update.log", true);

        // The updater (AgentSelfUpdate) takes the service's new files from the updates folder
        // beside it.
        string tempPath = GetBinaryPath() + "updates" + Path.DirectorySeparatorChar;
        string tempPathFile = tempPath + TemporalZipFileName;
        string tempPathUpdateEngineFile = tempPath + UpdateEngineFileName;
        string realPathUpdateEngineFile = GetBinaryPath() + UpdateEngineFileName;

        WebClient webClient = new WebClient();

        // Without settings the WebClient keeps its default proxy behaviour.
        if (proxySettings != null)
        {
            var proxy = new WebProxy(proxySettings.Server, proxySettings.Port);
            proxy.Credentials = new NetworkCredential(proxySettings.Username, proxySettings.Password);
            webClient.Proxy = proxy;
        }

        try
        {
            log.Write($"Cleaning temp path...");
            // Make sure that the directory is deleted
            IOOperations.DeleteFolder(tempPath, true);
            // The folder is emptied and recreated so files from an earlier update cannot mix with
            // the new zip's contents.
            IOOperations.CreateFolder(tempPath);
            IOOperations.Delete(tempPathFile);
            IOOperations.Delete(tempPathUpdateEngineFile);

            log.Write($"[MonitoringAgent] Downloading update from server {serviceUpdateInfo.UpdateUrl}...");
            // Download the update file.
            webClient.DownloadFile(new Uri(serviceUpdateInfo.UpdateUrl), tempPathFile);
            webClient.Dispose();
            log.Write("Download from server...");

            // Check the md5 so we are sure that the zip is not corrupt
            if (serviceUpdateInfo.UpdateMD5 == IOOperations.CalculateMD5(tempPathFile))
            {
                log.Write("[MonitoringAgent] MD5 ok...");

                log.Write("[MonitoringAgent] decompressing...");
                // decompress it
                ZipFile updateContainer = new ZipFile(tempPathFile);
                // Files land straight in the updates folder, overwriting any with the same name.
                updateContainer.ExtractAll(tempPath, ExtractExistingFileAction.OverwriteSilently);

                // Only a zip that carries the updater replaces the copy in the binary folder;
                // otherwise the existing one is started.
                if (IOOperations.FileExists(tempPathUpdateEngineFile))
                {
                    log.Write("[MonitoringAgent] move updater...");
                    if (IOOperations.FileExists(realPathUpdateEngineFile))
                    {
                        IOOperations.Delete(realPathUpdateEngineFile);
                    }

                    File.Copy(tempPathUpdateEngineFile, realPathUpdateEngineFile, true);
                    IOOperations.Delete(tempPathUpdateEngineFile);
                }

                // Releases the archive before the zip file is deleted.
                updateContainer.Dispose();
                // Remove the downloaded zip file
                IOOperations.Delete(tempPathFile);

                try
                {
                    // Try to uninstall the monitoring watchdog if exists
                    const int uninstallTimeoutSeconds = 15;

                    // The flag stays true when an attempt fails or times out, so the next update
                    // skips uninstalling and clears it. For example, update 1 sets true and times
                    // out, update 2 resets it to false, and update 3 tries again.
                    if (RuntimeSettings.WatchdogUninstallAttempted)
                    {
                        RuntimeSettings.WatchdogUninstallAttempted = false;
                    }
                    else
                    {
                        RuntimeSettings.WatchdogUninstallAttempted = true;

                        Action uninstallAction = new Action(() =>
                        {
                            try
                            {
                                log.Write("[MonitoringAgent] Uninstalling the monitoring watchdog...");
                                var installer = new TaskInstaller(MonitorService.GetInstance().lazyScheduledTasks.Value);
                                installer.Uninstall();
                                log.Write("[MonitoringAgent] Watchdog uninstalled...");

                                // Make sure that we don't uninstall during future updates
                                RuntimeSettings.WatchdogUninstallAttempted = false;
                            }
                            catch
                            {
                                // Just ignore within the Uninstall Monitoring Task Watchdog if exists
                            }
                        });

                        // The uninstall runs on another thread and is awaited for at most 15
                        // seconds. On timeout the update goes on while the uninstall may still be
                        // running.
                        IAsyncResult iar = uninstallAction.BeginInvoke(null, null);
                        if (!iar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(uninstallTimeoutSeconds)))
                        {
                            log.Write("[MonitoringAgent] Uninstalling the monitoring watchdog timed out");
                        }
                    }
                }
                catch
                {
                    // Just ignore within the Uninstall Monitoring Task Watchdog if exists
                    // and make sure that we don't uninstall during future updates
                }

                log.Write("[MonitoringAgent] invoke updater...");
                // Writes "LatestVersion" when the update info has no version.
                TraceLog.Trace("[SELF-UPDATE AGENT]", $"{GlobalBrandConfig.Instance.ProductName} Agent update started for version {ReleaseVersion.CurrentVersion} to {serviceUpdateInfo.UpdateVersion?.ToString() ?? "LatestVersion"}.", false);

                // True below means only that the updater process was started, not that the update
                // finished.
                var processStartInfo = new ProcessStartInfo(realPathUpdateEngineFile);
                processStartInfo.CreateNoWindow = true;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Process.Start(processStartInfo);

                log.Write("[MonitoringAgent] end...");
                return true;
            }
            else
            {
                // The whole updates folder is removed, so a later attempt downloads again from
                // scratch.
                log.Write("[MonitoringAgent] error MD5 :(...");
                IOOperations.DeleteFolder(tempPath, true);
                return false;
            }
        }
        catch (Exception e)
        {
            // Logs the full exception text, including the stack trace, before handlers run.
            // Exceptions from the watchdog step never reach here because its own catch swallows
            // them.
            log.Write("UpdateError => " + e);
            if (FailureHandler != null)
            {
                FailureHandler(e);
            }
            return false;
        }
    }
    #endregion

    //--------------------------------------------------------------------------------------------------------------

    #region --- Utils ---

    #region GetBinaryPath

    private string GetBinaryPath()
    {
        // The local path of CodeBase's file URI, which keeps its leading slash on Linux.
        String path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        // Callers append file and folder names directly, so the trailing separator is required;
        // without it "Update.log" would be glued to the folder name.
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            path += Path.DirectorySeparatorChar;
        }
        return path;
    }
    #endregion

    #endregion
}
