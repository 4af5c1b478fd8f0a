/*
 * Command-line updater that either replaces program files from an "updates" folder beside its own
 * executable, or restarts one of two desktop apps. When replacing files it backs up what it
 * overwrites and restores that backup if copying fails. Main checks a named system-wide mutex to
 * detect another running copy, opens update.log, maps its arguments to an OperationType and calls
 * one routine. UpgradeService stops and kills a Windows service and its helper processes, copies
 * the whole update tree with MD5 checks and retries, then starts the service again.
 * UpgradeDashboard and UpgradeRemoteDesktop kill one process by id, copy only top-level files and
 * relaunch their app if that kill worked. The three upgrade routines share StartPath and the log,
 * and each removes the backup and updates folders before finishing.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Threading;
using ELLEDEX.Framework.Utils;
using LogFile = ELLEDEX.Framework.Utils.Log.Simple;

namespace RalleZa.Update
{
    class Program
    {
        /// <summary>
        /// Set by IsAlreadyRunning and kept in a static field for the whole run, so the named mutex
        /// object stays open while this process lives; Main releases it at the end and ignores any
        /// error from doing so.
        /// </summary>
        private static Mutex globalMutex = null;

        /// <summary>
        /// Chosen from the first command-line argument in Main: no argument selects
        /// UPGRADE_SERVICE, "-a1" selects UPGRADE_REMOTE_DESKTOP, "-a2" selects RESTART_DASHBOARD,
        /// "-a3" selects RESTART_REMOTE_DESKTOP, and any other text selects UPGRADE_DASHBOARD.
        /// </summary>
        private enum OperationType
        {
            UPGRADE_SERVICE,
            UPGRADE_DASHBOARD,
            UPGRADE_REMOTE_DESKTOP,
            RESTART_DASHBOARD,
            RESTART_REMOTE_DESKTOP
        }

        /// <summary>
        /// Written once in Main while parsing arguments and read right after to pick the routine to
        /// run.
        /// </summary>
        private static OperationType upgradeType;

        private static void Main(string[] args)
        {
            try
            {
                // An existing mutex of the same name means another copy is running, so this one
                // quits with exit code 2; if the mutex check itself throws, the error is swallowed
                // and the update goes ahead.
                if (IsAlreadyRunning())
                {
                    Environment.Exit(2);
                    return;
                }
            }
            catch { }
            // StartPath already ends with a separator, so plain concatenation places the log file
            // next to the executable.
            string sLogFile = StartPath + "update.log";
            LogFile log = new LogFile(sLogFile, true);

            try
            {
                string oldProcessID = "";
                // Parsing is case-insensitive because every comparison lowercases the argument
                // first. Example: "1234" matches none of the switches, so it selects
                // UPGRADE_DASHBOARD with "1234" kept as the process id to kill.
                if (args.Length == 0)
                {
                    upgradeType = OperationType.UPGRADE_SERVICE;
                }
                else
                {
                    // A blank first argument is logged and ends the run without touching any
                    // files.
                    string argsIn = args[0];
                    if (string.IsNullOrWhiteSpace(argsIn))
                    {
                        log.Write("The first argument is invalid.");
                        return;
                    }
                    if (argsIn.ToLower() == "-a1")
                    {
                        upgradeType = OperationType.UPGRADE_REMOTE_DESKTOP;
                        // "-a1" needs a second argument holding the remote control app's process
                        // id; without one the run ends silently.
                        if (args.Length < 2 || string.IsNullOrWhiteSpace(args[1]))
                        {
                            return;
                        }
                    }
                    else if (argsIn.ToLower() == "-a2")
                    {
                        upgradeType = OperationType.RESTART_DASHBOARD;
                    }
                    else if (argsIn.ToLower() == "-a3")
                    {
                        upgradeType = OperationType.RESTART_REMOTE_DESKTOP;
                    }
                    else
                    {
                        upgradeType = OperationType.UPGRADE_DASHBOARD;
                        oldProcessID = argsIn;
                    }
                }
                if (upgradeType == OperationType.UPGRADE_SERVICE)
                {
                    UpgradeService(log);
                }
                else if (upgradeType == OperationType.UPGRADE_DASHBOARD)
                {
                    UpgradeDashboard(log, oldProcessID);
                }
                else if (upgradeType == OperationType.UPGRADE_REMOTE_DESKTOP)
                {
                    string token = null;
                    // The optional third argument for "-a1" is a token that is passed on as the
                    // command line of the relaunched app.
                    if (args.Length >= 3 && !string.IsNullOrWhiteSpace(args[2]))
                    {
                        token = args[2];
                    }
                    UpgradeRemoteDesktop(log, args[1], token);
                }
                else if (upgradeType == OperationType.RESTART_DASHBOARD)
                {
                    RestartDashboard();
                }
                else if (upgradeType == OperationType.RESTART_REMOTE_DESKTOP)
                {
                    string tokenInput = null;
                    // For "-a3" the token comes from the second argument instead, because no
                    // process id is given.
                    if (args.Length >= 2 && !string.IsNullOrWhiteSpace(args[1]))
                    {
                        tokenInput = args[1];
                    }
                    RestartRemoteDesktop(tokenInput);
                }
            }
            catch (Exception ex)
            {
                log.Write(ex.ToString());
            }
            // Runs after both success and logged failure, but the early returns inside the try
            // above leave before reaching it.
            try
            {
                globalMutex?.ReleaseMutex();
            }
            catch {}
        }

        /// <summary>
        /// Replaces the installed files of the Windows service with the contents of the updates
        /// folder, including subfolders. First it neutralises the watchdog script, stops the
        /// service and kills the service, UI and helper processes, since those files are normally
        /// locked. Each file is backed up once, copied, and verified by comparing MD5 hashes. A
        /// failed copy kills the processes again and retries after 3 seconds. If any file still
        /// fails, only the files that had a backup are restored. The service is then started with
        /// up to five attempts.
        /// </summary>
        private static void UpgradeService(LogFile log)
        {
            log.Write("Upgrading the VSA X service...");
            // Both folder paths end with a separator; the later Remove and concatenations rely on
            // that to build relative paths with no leading separator.
            var sUpdatePath = Path.Combine(StartPath, "updates") + Path.DirectorySeparatorChar;
            var sBackupPath = Path.Combine(StartPath, "backup") + Path.DirectorySeparatorChar;
            var arrUpdatedFiles = new ArrayList();
            var isMustRestoreOldFiles = false;

            // Without an updates folder nothing is stopped or killed, so the service keeps running
            // untouched.
            if (!IOOperations.FolderExist(sUpdatePath))
            {
                log.Write("No updates found.");
                return;
            }

            // Runs before the service is stopped, so the script is already neutralised when the
            // service goes down.
            DeleteWatchdogScript(log);

            log.Write("Finding the VSA X service...");
            // A missing service is logged but does not stop the update; the process kills and file
            // copy still run, and the service start at the end is skipped.
            ServiceController service = GetService();
            if (service == null)
            {
                log.Write("ERROR: Unable to find the VSA X service.");
            }

            bool showMessage = true;
            // Stopping is tried politely first, with a 30-second wait for the Stopped state;
            // WaitForStatus throws if that time runs out, which leads to the catch below.
            try
            {
                if (service != null)
                {
                    log.Write("Stopping the VSA X service...");
                    service.Stop();
                    log.Write("Waiting for the VSA X service to stop...");
                    service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
                    log.Write("VSA X service stopped.");
                }
                log.Write("Terminating the VSA X service...");
                // Kills any service process that is still alive even after a clean stop.
                KillService(log);
            }
            catch (Exception ex)
            {
                // Any error from stopping or waiting ends up here. Success is then judged only by
                // whether KillService killed at least one matching process. If it did, the later
                // 5-second wait is skipped. If not, the service is started again and the update is
                // abandoned with its files untouched.
                log.Write("ERROR: " + ex);
                log.Write("Terminating the VSA X service...");
                bool modeSrvWasKilled = KillService(log);
                if (modeSrvWasKilled)
                {
                    Thread.Sleep(500);
                    showMessage = false;
                }
                else
                {
                    log.Write("VSA X service is still running.");
                    try
                    {
                        if (service != null)
                        {
                            log.Write("Starting the VSA X service...");
                            service.Start();
                        }
                    }
                    catch
                    {
                    }
                    return;
                }
            }

            //just in case something happens while we're waiting on the service to fully stop.
            DeleteWatchdogScript(log);
            // Repeats the kill after the second watchdog pass so that a service process started in
            // the meantime is also removed.
            KillService(log);

            // Waits 5 seconds only when the service was found and the stop path above did not
            // already end in a successful forced kill.
            if (service != null & showMessage)
            {
                log.Write("Waiting for the service to fully stop...");
                Thread.Sleep(5000);
            }

            log.Write("Terminating the operations task process...");
            // Helper processes are killed one group at a time. Each group logs its own errors, so
            // one failing group does not stop the others.
            KillOperationsTaskProcesses(log);

            log.Write("Terminating the user task apps...");
            KillUserTaskProcesses(log);

            log.Write("Terminating the addon manager process...");
            KillAddonManagerProcess(log);

            try
            {
                // After the UI process is killed there is a 5-second pause before copying,
                // presumably to let its file handles close.
                if ( KillUIProcess() ) {
                    log.Write("UI process terminated.");
                    Thread.Sleep(5000);
                }

                // The file list is read before the backup folder is reset. It covers every
                // subfolder, so the update tree is mirrored under StartPath.
                var files = Directory.GetFiles(sUpdatePath, "*.*", SearchOption.AllDirectories);
                // The backup folder is emptied first so that a restore only ever sees copies taken
                // during this run.
                IOOperations.DeleteFolder(sBackupPath, true);
                IOOperations.CreateFolder(sBackupPath);

                log.Write("Updating files...");

                // Each file gets its own retry loop; an exception that escapes the loop aborts the
                // whole copy phase and triggers the restore below.
                foreach (var file in files)
                {
                    // Counts down on each failure, and the exception is rethrown once it drops
                    // below zero. Starting at 10, that allows 11 attempts with 3-second pauses
                    // between them.
                    var tries = 10;
                    var fileUpdated = false;
                    var useBackup = false;
                    var skipIfFails = true;

                    while (!fileUpdated)
                    {
                        try
                        {
                            var fileName = Path.GetFileName(file);
                            var fileRelativePath = file.Remove(0, sUpdatePath.Length);
                            var fileDestinationPath = Path.Combine(StartPath, fileRelativePath);

                            //backup
                            var fileBackupPath = Path.Combine(sBackupPath, fileRelativePath);
                            // Cuts the file name off the relative path to leave its folder part.
                            // "bin\a.dll" gives "bin\", and a top-level file gives "", which skips
                            // creating folders.
                            var fileDirInsideUpdate = fileRelativePath.Remove(fileRelativePath.LastIndexOf(fileName, StringComparison.InvariantCulture));
                            if (!string.IsNullOrWhiteSpace(fileDirInsideUpdate))
                            {
                                IOOperations.CreateFolder(sBackupPath + fileDirInsideUpdate);
                                IOOperations.CreateFolder(StartPath + fileDirInsideUpdate);
                            }
                            // useBackup makes sure the backup is taken only on the first attempt,
                            // so a retry never overwrites a good backup with a half-written file.
                            // Only files that existed before are recorded for restore; new files
                            // are not removed on failure.
                            if (IOOperations.FileExists(fileDestinationPath) && !useBackup)
                            {
                                log.Write($"Backing up file: '{fileDestinationPath}' to '{fileBackupPath}'...");
                                File.Copy(fileDestinationPath, fileBackupPath, true);
                                useBackup = true;
                                // Clears read-only and other attributes so that the overwrite with
                                // File.Copy is allowed.
                                File.SetAttributes(fileDestinationPath, FileAttributes.Normal);
                                arrUpdatedFiles.Add(fileRelativePath);
                            }
                            // CalculateMD5 returns "" when the file is missing or cannot be read,
                            // so in that case the hash check compares empty strings.
                            var expectedHash = CalculateMD5(file, log);
                            // update file
                            log.Write($"Copying file: '{file}' with md5 '{expectedHash}' to '{fileDestinationPath}'...");
                            File.Copy(file, fileDestinationPath, true);
                            var resultHash = CalculateMD5(fileDestinationPath, log);
                            // An ordinal string comparison of the two lowercase hex hashes; a
                            // mismatch is thrown so it goes through the same retry path as an I/O
                            // error.
                            if (!string.Equals(expectedHash, resultHash))
                            {
                                throw new Exception($"MD5 check FAIL: '{file}' with hash '{expectedHash}' doesn't match '{fileDestinationPath}' with hash '{resultHash}'.");
                            }
                            else
                            {
                                log.Write($"Hash check: '{file}' with hash '{expectedHash}' matches '{fileDestinationPath}' with hash '{resultHash}'.");
                            }
                            fileUpdated = true;

                        }
                        catch (Exception ex)
                        {
                            // Once the count drops below zero, skipIfFails is true, so the
                            // exception is rethrown to the outer catch; the kill-and-wait steps
                            // below only run while attempts remain.
                            tries--;
                            if (tries < 0)
                            {
                                if (skipIfFails)
                                {
                                    throw;
                                }
                                log.Write("File skipped.");
                                fileUpdated = true;
                            }
                            // Before the next attempt, any service, UI or helper process that came
                            // back is killed again, because one of them may hold the file locked.
                            KillServiceAndDependenciesThenDeleteWatchdogScript(log);
                            log.Write("ERROR: " + ex);
                            //It failed, so we wait 3 seconds for the process to unlock the file.
                            Thread.Sleep(3000);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Write("ERROR: " + ex);
                isMustRestoreOldFiles = true;
                log.Write("Update failed.");
            }

            bool isRestoreError = false;
            // Copies each recorded backup back over its installed file. A single failed restore
            // marks isRestoreError, which keeps the backup folder on disk so that it is not lost.
            if (isMustRestoreOldFiles)
            {
                log.Write("Restoring files...");
                foreach (string fileName in arrUpdatedFiles)
                {
                    string sPath = Path.Combine(StartPath, fileName);
                    string sBkPath = Path.Combine(sBackupPath, fileName);
                    try
                    {
                        log.Write($"Restoring file: '{sBkPath}' to '{sPath}'...");
                        File.Copy(sBkPath, sPath, true);
                    }
                    catch (Exception ex)
                    {
                        isRestoreError = true;
                        log.Write("ERROR: " + ex);
                    }
                }
                if (!isRestoreError)
                {
                    IOOperations.DeleteFolder(sBackupPath, true);
                }
            }

            try
            {
                log.Write("Cleaning up additional installation files...");
                // Runs whether or not the update succeeded; any error is only logged so that the
                // service is still restarted.
                FileCleanupService fileCleanup = new FileCleanupService(log, StartPath);
                fileCleanup.CleanupObsoleteFiles();
            }
            catch (Exception ex)
            {
                log.Write("ERROR: " + ex);
            }
            
            try
            {
                // The backup is kept only when a restore failed. The updates folder is deleted in
                // every case, so the same update is not applied again on the next run.
                if (IOOperations.FolderExist(sBackupPath) && !isRestoreError)
                {
                    log.Write("Cleaning up the backup folder...");
                    IOOperations.DeleteFolder(sBackupPath, true);
                }

                log.Write("Cleaning up the updates folder...");
                IOOperations.DeleteFolder(sUpdatePath, true);
            }
            catch { }

            // Up to five start attempts, each waiting up to 30 seconds for Running. After a
            // failure it sleeps 5 × (attempt + 1) seconds, i.e. 5, 10, 15, 20 and 25 s, and a
            // success breaks out at once.
            if (service != null)
            {
                const int maxAttempts = 5;
                for (var attempt = 0; attempt < maxAttempts; attempt++)
                {
                    try
                    {
                        log.Write("Starting the VSA X service...");
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                    catch (Exception ex)
                    {
                        log.Write("Failed to start the service with error:" + Environment.NewLine + ex);
                        Thread.Sleep(TimeSpan.FromSeconds(5 * (attempt + 1)));
                        continue;
                    }
                    break;
                }
            }

            // The final status reflects only the file copy; a failed service start is logged above
            // but still ends with "Upgrade complete."
            log.Write(!isMustRestoreOldFiles ? "Upgrade complete." : "Upgrade failed.");
        }

        /// <summary>
        /// Used between copy retries. The watchdog script is neutralised both before and after the
        /// kills, so one changed back during the kills is neutralised again.
        /// </summary>
        private static void KillServiceAndDependenciesThenDeleteWatchdogScript(LogFile log)
        {
            DeleteWatchdogScript(log);
            KillService(log);
            KillUIProcess();
            KillOperationsTaskProcesses(log);
            KillUserTaskProcesses(log);
            KillAddonManagerProcess(log);
            DeleteWatchdogScript(log);
        }

        /// <summary>
        /// Does not delete the file but overwrites watchdog.bat beside the executable, so the file
        /// stays in place and any later run of it exits at once. A write error is logged as a
        /// warning and never stops the caller.
        /// </summary>
        private static void DeleteWatchdogScript(LogFile log)
        {
            log.Write("Looking for the watchdog script...");
            string watchdog = Path.Combine(StartPath, "watchdog.bat");
            if (File.Exists(watchdog))
            {
                log.Write("Deleting the watchdog script...");
                try
                {
                    // Break the watchdog script by writing a well-formed but unexpected command to it
                    IOOperations.Write(watchdog, "exit 0");
                    log.Write("Watchdog script deleted.");
                }
                catch
                {
                    log.Write("WARNING: Watchdog script could not be deleted.");
                }
            }
            else
            {
                log.Write("Watchdog script not found.");
            }
        }

        /// <summary>
        /// Updates a desktop app from the updates folder. It kills the process whose id came on the
        /// command line, copies only top-level files straight into StartPath, and relaunches
        /// Dashboard.exe only if that kill worked. Each file has 6 attempts (tries starts at 5 and
        /// the exception is rethrown below zero), with 3-second pauses and no hash check or process
        /// re-kill between attempts.
        /// </summary>
        private static void UpgradeDashboard(LogFile log, string dashboardProcessId)
        {
            log.Write("Upgrading the Dashboard...");
            bool appKilled = false;
            var sUpdatePath = Path.Combine(StartPath, "updates") + Path.DirectorySeparatorChar;
            var sBackupPath = Path.Combine(StartPath, "backup") + Path.DirectorySeparatorChar;
            var arrUpdatedFiles = new ArrayList();
            var isMustRestoreOldFiles = false;

            if (!IOOperations.FolderExist(sUpdatePath))
            {
                log.Write("No updates found.");
                return;
            }

            log.Write("Terminating the Dashboard application...");
            // KillProcessId returns false for a non-numeric id or a process that is not running;
            // the copy still goes ahead but the app is not restarted afterwards.
            appKilled = KillProcessId(dashboardProcessId);
            if (appKilled)
            {
                log.Write("Dashboard application terminated.");
            }
            else
            {
                log.Write("Dashboard application NOT terminated.");
            }

            try
            {
                // Subfolders of the updates folder are ignored here, unlike in UpgradeService.
                string[] files = Directory.GetFiles(sUpdatePath, "*.*", SearchOption.TopDirectoryOnly);
                IOOperations.DeleteFolder(sBackupPath, true);
                IOOperations.CreateFolder(sBackupPath);

                log.Write("Updating files...");

                foreach (var file in files)
                {
                    int tries = 5;
                    bool fileUpdated = false;
                    bool useBackup = false;
                    bool skipIfFails = true;

                    while (!fileUpdated)
                    {
                        try
                        {
                            string fileName = Path.GetFileName(file);
                            string sPath = StartPath + fileName;
                            string sBkPath = sBackupPath + fileName;
                            // As in UpgradeService, useBackup keeps the first backup of a file
                            // from being overwritten by later retries.
                            if (IOOperations.FileExists(sPath) && !useBackup)
                            {
                                log.Write("Backing up file: " + sPath + " to " + sBkPath);
                                File.Copy(sPath, sBkPath, true);
                                useBackup = true;
                                File.SetAttributes(sPath, FileAttributes.Normal);
                            }
                            log.Write("Copying file: " + file + " to " + sPath);
                            // update file
                            File.Copy(file, sPath, true);
                            fileUpdated = true;

                            // Added only after a successful copy, so the restore list includes
                            // files that had no earlier version and therefore no backup copy.
                            arrUpdatedFiles.Add(fileName);
                        }
                        catch (Exception ex)
                        {
                            // Unlike UpgradeService, the original exception object is rethrown
                            // with "throw ex" once attempts run out.
                            tries--;
                            if (tries < 0)
                            {
                                if (skipIfFails)
                                {
                                    throw ex;
                                }
                                log.Write("File skipped.");
                                fileUpdated = true; //file skipped.
                            }
                            log.Write("ERROR: " + ex);
                            //It failed, so we wait 3 seconds for the process to unlock the file.
                            Thread.Sleep(3000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Write("ERROR: " + ex);
                isMustRestoreOldFiles = true;
                log.Write("Update failed.");
            }

            bool isRestoreError = false;
            if (isMustRestoreOldFiles)
            {
                log.Write("Restoring files...");
                // Paths are rebuilt by concatenation, which relies on StartPath and sBackupPath
                // ending with a separator.
                foreach (string fileName in arrUpdatedFiles)
                {
                    string sPath = StartPath + fileName;
                    string sBkPath = sBackupPath + fileName;
                    try
                    {
                        log.Write("Restoring file: " + sBkPath + " to " + sPath);
                        File.Copy(sBkPath, sPath, true);
                    }
                    catch (Exception ex)
                    {
                        isRestoreError = true;
                        log.Write("ERROR: " + ex);
                    }
                }
                if (!isRestoreError)
                {
                    IOOperations.DeleteFolder(sBackupPath, true);
                }
            }
            try
            {
                if (IOOperations.FolderExist(sBackupPath) && !isRestoreError)
                {
                    log.Write("Cleaning up the backup folder...");
                    IOOperations.DeleteFolder(sBackupPath, true);
                }

                log.Write("Cleaning up the updates folder...");
                IOOperations.DeleteFolder(sUpdatePath, true);
            }
            catch { }
            // Relaunching depends only on the kill succeeding, not on the copy; after a failed
            // update the app is started again with whatever files the restore left in place.
            if (appKilled)
            {
                log.Write("Starting the Dashboard application...");
                try
                {
                    ProcessStartInfo si = new ProcessStartInfo(StartPath + "Dashboard.exe");
                    Process.Start(si);
                }
                catch (Exception ex)
                {
                    log.Write("An error occurred while trying to start the Dashboard application: " + ex);
                }
            }
            if (isMustRestoreOldFiles)
            {
                log.Write("Upgrade failed.");
            }
            else
            {
                log.Write("Upgrade complete.");
            }
        }

        /// <summary>
        /// Works like UpgradeDashboard, with 6 attempts per top-level file and backup, restore and
        /// cleanup in the same order. Afterwards it relaunches RemoteDesktop.exe and, when a token
        /// was given, passes it as the command line.
        /// </summary>
        private static void UpgradeRemoteDesktop(LogFile log, string remoteDesktopProcessId ,string token = null)
        {
            log.Write("Upgrading the Remote Control App...");
            bool appKilled = false;
            // Built by concatenation rather than Path.Combine, which gives the same result because
            // StartPath ends with a separator.
            var sUpdatePath = StartPath + "updates" + Path.DirectorySeparatorChar;
            var sBackupPath = StartPath + "backup" + Path.DirectorySeparatorChar;
            var arrUpdatedFiles = new ArrayList();
            var isMustRestoreOldFiles = false;

            if (!IOOperations.FolderExist(sUpdatePath))
            {
                log.Write("No updates found.");
                return;
            }

            log.Write("Terminating the Remote Control application...");
            // The id comes from the second command-line argument; Main has already ensured it is
            // not blank.
            appKilled = KillProcessId(remoteDesktopProcessId);
            if (appKilled)
            {
                log.Write("Remote Control application terminated.");
            }
            else
            {
                log.Write("Remote Control application NOT terminated.");
            }

            try
            {
                // Only top-level files are copied; subfolders of the updates folder are not used.
                string[] files = Directory.GetFiles(sUpdatePath, "*.*", SearchOption.TopDirectoryOnly);
                IOOperations.DeleteFolder(sBackupPath, true);
                IOOperations.CreateFolder(sBackupPath);

                log.Write("Updating files...");

                foreach (var file in files)
                {
                    // Starting at 5 and rethrowing once below zero gives six attempts per file.
                    int tries = 5;
                    bool fileUpdated = false;
                    bool useBackup = false;
                    bool skipIfFails = true;

                    while (!fileUpdated)
                    {
                        try
                        {
                            string fileName = Path.GetFileName(file);
                            string sPath = StartPath + fileName;
                            string sBkPath = sBackupPath + fileName;
                            if (IOOperations.FileExists(sPath) && !useBackup)
                            {
                                log.Write("Backing up file: " + sPath + " to " + sBkPath);
                                File.Copy(sPath, sBkPath, true);
                                useBackup = true;
                                File.SetAttributes(sPath, FileAttributes.Normal);
                            }
                            log.Write("Copying file: " + file + " to " + sPath);
                            // update file
                            File.Copy(file, sPath, true);
                            fileUpdated = true;

                            // Recorded only after the copy succeeds, and it includes files that
                            // had no backup.
                            arrUpdatedFiles.Add(fileName);
                        }
                        catch (Exception ex)
                        {
                            tries--;
                            if (tries < 0)
                            {
                                if (skipIfFails)
                                {
                                    throw;
                                }
                                log.Write("File skipped.");
                                fileUpdated = true; //file skipped.
                            }
                            log.Write("ERROR: " + ex);   
                            //It failed, so we wait 3 seconds for the process to unlock the file.
                            Thread.Sleep(3000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Write("ERROR: " + ex);
                isMustRestoreOldFiles = true;
                log.Write("Update failed.");
            }

            bool isRestoreError = false;
            if (isMustRestoreOldFiles)
            {
                log.Write("Restoring files...");
                foreach (string fileName in arrUpdatedFiles)
                {
                    string sPath = StartPath + fileName;
                    string sBkPath = sBackupPath + fileName;
                    try
                    {
                        log.Write("Restoring file: " + sBkPath + " to " + sPath);
                        File.Copy(sBkPath, sPath, true);
                    }
                    catch (Exception ex)
                    {
                        isRestoreError = true;
                        log.Write("ERROR: " + ex);
                    }
                }
                if (!isRestoreError)
                {
                    IOOperations.DeleteFolder(sBackupPath, true);
                }
            }
            try
            {
                if (IOOperations.FolderExist(sBackupPath) && !isRestoreError)
                {
                    log.Write("Cleaning up the backup folder...");
                    IOOperations.DeleteFolder(sBackupPath, true);
                }

                log.Write("Cleaning up the updates folder...");
                IOOperations.DeleteFolder(sUpdatePath, true);
            }
            catch { }
            // A blank or missing token leaves the launch arguments empty.
            if (appKilled)
            {
                log.Write("Starting the Remote Control application...");
                try
                {
                    ProcessStartInfo si = new ProcessStartInfo(StartPath + "RemoteDesktop.exe");
                    // The whole token string becomes the argument line, so any spaces inside it
                    // split it into several arguments for the started app.
                    if (!string.IsNullOrWhiteSpace(token)) {
                        si.Arguments = token;
                    }
                    Process.Start(si);
                }
                catch (Exception ex)
                {
                    log.Write("An error occurred while trying to start the Remote Control application: " + ex);
                }
            }
            if (isMustRestoreOldFiles)
            {
                log.Write("Remote Control upgrade failed.");
            }
            else
            {
                log.Write("Remote Control upgrade completed.");
            }
        }

        /// <summary>
        /// Kills every process named "dashboard" and starts "dashboard.exe" again with no
        /// arguments.
        /// </summary>
        private static void RestartDashboard()
        {
            RestartApplication("dashboard");
        }

        private static void RestartRemoteDesktop(string token = null)
        {
            RestartApplication("remotedesktop", token);
        }

        /// <summary>
        /// Kills every process with the given name, then starts fileName + ".exe" through the
        /// shell. The name is not joined to StartPath, so the shell resolves it by itself. Errors
        /// from a single kill are skipped, and any other error, including a failed start, is
        /// swallowed without logging.
        /// </summary>
        private static void RestartApplication(String fileName,string token = null)
        {
            try
            {
                // GetProcessesByName expects a name without the ".exe" extension, which is why the
                // extension is only added for the start.
                Process[] processes =
                Process.GetProcessesByName(fileName);
                foreach (Process process in processes)
                {
                    try
                    {
                        process.Kill();
                    }
                    catch { }
                }

                // UseShellExecute lets the shell locate the bare file name; with a token it
                // becomes the whole argument line.
                ProcessStartInfo si = new ProcessStartInfo(fileName+".exe");
                si.UseShellExecute = true;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    si.Arguments = token;
                }
                Process.Start(si);
            }
            catch { }
        }

        /// <summary>
        /// Recomputed on every read from the location of the running assembly, with a separator
        /// always at the end. Example: "C:\App" becomes "C:\App\", so callers can append file names
        /// directly.
        /// </summary>
        private static string StartPath
        {
            get
            {
                string sPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Skips adding a second separator when the directory path already ends with one,
                // as a drive root does.
                if (!sPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    sPath += Path.DirectorySeparatorChar;
                }
                return sPath;
            }
        }

        /// <summary>
        /// Kills every "pcmontask" process. The try wraps the whole loop, so an error on one kill
        /// is logged and the remaining processes in the list are left running.
        /// </summary>
        private static void KillOperationsTaskProcesses(LogFile log)
        {
            try
            {
                Process[] processes =
                    Process.GetProcessesByName("pcmontask");
                foreach (Process process in processes)
                {
                    log.Write(process.ProcessName + " found...");
                    process.Kill();
                    log.Write(process.ProcessName + " terminated.");
                }
            }
            catch (Exception ex)
            {
                log.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as KillOperationsTaskProcesses, for processes named "pcmonusertask".
        /// </summary>
        private static void KillUserTaskProcesses(LogFile log)
        {
            try
            {
                Process[] processes =
                    Process.GetProcessesByName("pcmonusertask");
                foreach (Process process in processes)
                {
                    log.Write(process.ProcessName + " found...");
                    process.Kill();
                    log.Write(process.ProcessName + " terminated.");
                }
            }
            catch (Exception ex)
            {
                log.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern for processes named "AddonManager"; a failed kill logs the error and ends
        /// the loop.
        /// </summary>
        private static void KillAddonManagerProcess(LogFile log)
        {
            try
            {
                Process[] processes =
                    Process.GetProcessesByName("AddonManager");
                foreach (Process process in processes)
                {
                    log.Write(process.ProcessName + " found...");
                    process.Kill();
                    log.Write(process.ProcessName + " terminated.");
                }
            }
            catch (Exception ex)
            {
                log.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true only when a UI process was found and Kill did not throw. A missing process
        /// or a failed kill returns false without logging.
        /// </summary>
        private static bool KillUIProcess()
        {
            try
            {
                // GetUIProcess returns only the first match, so at most one UI process is killed
                // per call.
                Process p = GetUIProcess();
                if (p != null)
                {
                    p.Kill();
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Parses the id as a decimal int; a bad number, a process that is not running or a failed
        /// kill all end in false through the empty catch.
        /// </summary>
        private static bool KillProcessId(String id)
        {
            try
            {
                Process p = Process.GetProcessById(int.Parse(id));
                if (p != null)
                {
                    p.Kill();
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns true when at least one service process was killed. Any exception returns false,
        /// even if earlier processes in the list were already killed; callers use the result to
        /// decide whether the forced stop worked.
        /// </summary>
        private static bool KillService(LogFile log)
        {
            try
            {
                // Example: two matching processes both killed gives killedCount 2 and true; no
                // matching processes gives 0 and false.
                var killedCount = 0;
                Process[] processes = Process.GetProcessesByName("PCMonitorSrv");
                foreach (Process process in processes)
                {
                    log.Write(process.ProcessName + " found...");
                    process.Kill();
                    killedCount++;
                    log.Write(process.ProcessName + " terminated.");
                }
                return killedCount > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scans all running processes and returns the first whose lowercased name equals
        /// "pcmonitormanager", or null when none matches or the process list cannot be read.
        /// </summary>
        private static Process GetUIProcess()
        {
            Process[] processes = null;
            try
            {
                processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    // Lowercasing makes the name match case-insensitive.
                    if (process.ProcessName.ToLower() == "pcmonitormanager")
                    {
                        return process;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Looks the service up by exact, case-sensitive ServiceName "VSAX"; it returns null when
        /// there is no match or when listing services fails.
        /// </summary>
        private static ServiceController GetService()
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController service in services)
                {
                    if (service.ServiceName == "VSAX")
                    {
                        return service;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Returns the file's MD5 as lowercase hex with no separators, 32 characters long, or ""
        /// when the file does not exist or cannot be read. A read error is also logged.
        /// </summary>
        private static string CalculateMD5(string fileName, LogFile log)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return string.Empty;
                }
                using (var stream = File.OpenRead(fileName))
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(stream);
                    // BitConverter gives "AB-01-…"; removing the dashes and lowercasing turns
                    // bytes 0xAB, 0x01 into "ab01".
                    var result = BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
                    return result;
                }
            }
            catch (Exception e)
            {
                log.Write(string.Format("Error calculating hash for '{0}': {1}", fileName, e));
                return string.Empty;
            }
        }

        /// <summary>
        /// Detects another running copy by the presence of a system-wide named mutex rather than by
        /// holding ownership of it.
        /// </summary>
        private static bool IsAlreadyRunning()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var executableLocation = assembly.Location;
            var executableInfo = new FileInfo(executableLocation);
            var executableName = executableInfo.Name;

            // The "Global\" prefix makes the name visible across all sessions; it is built from
            // the executable's file name, so copies with different file names do not see each
            // other.
            var fullMutexName = $"Global\\{executableName}";
            bool createdNew;
            // Asks for initial ownership, which is granted only when this call creates the mutex;
            // createdNew reports which case occurred.
            globalMutex = new Mutex(true, fullMutexName, out createdNew);
            // Ownership is released at once, but the handle stays open in globalMutex, so the
            // named object still exists and a later copy gets createdNew false.
            if (createdNew)
            {
                globalMutex.ReleaseMutex();
            }
            // True means the mutex already existed, which Main treats as another copy running.
            return !createdNew;
        }
    }
}
