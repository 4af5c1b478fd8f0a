/*
 * Runs a backup agent installation on a background thread and reports each stage through the
 * status callback given to the constructor. StartInstall starts a worker that reads the agent's
 * identity from HKLM registry values and from the agent's SQLite settings database. It downloads
 * and silently runs the installer only when no agent ID is found, then polls until the agent
 * records a device IP that matches one of the candidate BCDR devices. A shared
 * CancellationTokenSource lets CancelAndReset and CancelAndWait cut the worker's waits short, and
 * runtime settings flags let ResumeInstall restart an install with its saved arguments.
 */
using Microsoft.Win32;
using RalleZa.Types;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;

public sealed class AgentInstallTask : IDisposable
{
    /// <summary>
    /// Receives every status update; SetAgentInstallTaskStatus wraps each call in retries and
    /// swallows whatever still fails.
    /// </summary>
    private readonly Action<AgentInstallTaskStatus> _create_install_task_status;
    private readonly bool _use_system_proxy;
    private readonly ELLEDEX.Framework.Utils.Net.ProxySettings _proxy_settings;
    /// <summary>
    /// Switches passed to the installer so it runs without UI and does not restart the machine by
    /// itself.
    /// </summary>
    private readonly String _obveniaAgentInstallParameters = "/quiet /norestart";
    /// <summary>
    /// True while a worker owns the install. It is set under _lockObject, cleared in the worker's
    /// finally block, and checked by StartInstall to decide whether a running worker must be
    /// cancelled first.
    /// </summary>
    private bool _obveniaAgentInstallInProgress = false;
    /// <summary>
    /// Most recently started worker; both cancel methods return at once while it is null, that is,
    /// before the first StartInstall.
    /// </summary>
    private Thread _obveniaAgentInstallThread;
    /// <summary>
    /// Created by the worker when it claims the install and replaced by CancelAndReset. The
    /// worker's timed waits observe its token, so cancelling ends them early, and the waits
    /// followed by ThrowIfCancellationRequested then raise OperationCanceledException.
    /// </summary>
    private CancellationTokenSource _obveniaAgentInstallCancellationTokenSource;
    /// <summary>
    /// Guards the check-and-set of the in-progress flag so two workers cannot both claim the
    /// install.
    /// </summary>
    private Object _lockObject = new Object();

    public AgentInstallTask(Action<AgentInstallTaskStatus> create_install_task_status, bool use_system_proxy, ELLEDEX.Framework.Utils.Net.ProxySettings proxy_settings)
    {
        this._create_install_task_status = create_install_task_status;
        this._use_system_proxy = use_system_proxy;
        this._proxy_settings = proxy_settings;
    }

    #region Public Methods

    /// <summary>
    /// Restarts the worker from the arguments saved in runtime settings, but only when those
    /// settings still mark an install as running and the saved arguments are non-null; exceptions
    /// are traced, not thrown.
    /// </summary>
    public void ResumeInstall()
    {
        try
        {
            TechDoc("Registering DrivePro for Obvenia Backup Appliance...");
            if (!RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning)
            {
                TechDoc("Obvenia Backup Appliance not discovered - No agent install in progress in DrivePro.");
                return;
            }

            AgentInstallTaskArguments args = RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationSettings;
            if (args == null)
            {
                TechDoc("Obvenia Backup Appliance not discovered - Agent install in progress but empty settings.");
                return;
            }

            this.StartInstall(args);
        }
        catch (Exception ex)
        {
            this.HandleException(ex);
        }
    }

    /// <summary>
    /// Cancels the worker and blocks with no timeout until its thread exits. Only then is the token
    /// source disposed and replaced, so the worker never touches a disposed token. All exceptions
    /// are swallowed.
    /// </summary>
    public void CancelAndReset()
    {
        try
        {
            if (this._obveniaAgentInstallThread == null)
            {
                return;
            }

            this._obveniaAgentInstallCancellationTokenSource?.Cancel();
            this._obveniaAgentInstallThread.Join();
            this._obveniaAgentInstallCancellationTokenSource?.Dispose();
            this._obveniaAgentInstallCancellationTokenSource = new CancellationTokenSource();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Signals cancellation and waits at most 5000 ms for the worker; unlike CancelAndReset it
    /// neither disposes nor replaces the token source.
    /// </summary>
    public void CancelAndWait()
    {
        try
        {
            if (this._obveniaAgentInstallThread == null)
            {
                return;
            }

            this._obveniaAgentInstallCancellationTokenSource?.Cancel();
            this._obveniaAgentInstallThread.Join(5000);
        }
        catch
        {
            // Ignored.
        }
    }

    /// <summary>
    /// If a worker still holds the in-progress flag, CancelAndReset blocks until it exits. Then a
    /// new background thread carries out the whole install while this method returns immediately.
    /// </summary>
    public void StartInstall(AgentInstallTaskArguments forKeyTag)
    {
        if (this._obveniaAgentInstallInProgress)
        {
            this.CancelAndReset();
        }

        ThreadStart th = () =>
        {
            // These are filled in only once the agent's device IP matches a candidate device, so
            // statuses reported earlier carry nulls.
            Int64? _credential_id = null;
            String _device_serial_number = null;

            try
            {
                // The flag is checked again under the lock because another worker may claim the
                // install between StartInstall's unlocked check and this thread starting.
                lock (this._lockObject)
                {
                    if (this._obveniaAgentInstallInProgress)
                    {
                        // Install in progress, no need to install again.
                        return;
                    }

                    this._obveniaAgentInstallInProgress = true;
                    this._obveniaAgentInstallCancellationTokenSource = new CancellationTokenSource();
                }

                // Persisting the running flag and arguments lets ResumeInstall pick the install up
                // again; the flag is set back to false only when a device outcome is reached.
                RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning = true;
                RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationSettings = forKeyTag;

                var potentialBcdrIPAddresses = forKeyTag.PotentialBCDRDevices;
                // Example: candidates A and B give the list [A, B]. Both lists share indexes, so
                // an IndexOf hit of 1 selects B's credential ID and serial number from
                // potentialBcdrIPAddresses.
                var potentialBcdrIPAddressesList = potentialBcdrIPAddresses.Select(p => p.ObveniaBCDRDeviceIP).ToList();
                Int32 bcdrIpAddressIndex = -1;

                // This first read chooses the branch: a non-empty agent ID means an agent is
                // already present, and nothing is downloaded.
                InstallDeviceState loadedKeyTag = this.LoadAgentKeyTag(this._obveniaAgentInstallCancellationTokenSource.Token);

                if (!String.IsNullOrEmpty(loadedKeyTag.GetBackupAgentId()))
                {
                    // An agent key tag is already set.

                    String keyTagPath = loadedKeyTag.GetAgentPath();

                    // If the file named by GetAgentPath is absent, a key tag error is reported and
                    // the worker stops without waiting for registration.
                    if (!File.Exists(keyTagPath))
                    {
                        // Agent key tag file is missing.
                        this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR, _credential_id, _device_serial_number, loadedKeyTag, StringResolver.GetString(-3845425));
                        return;
                    }

                    // With no device IP recorded, this block is skipped, INF_AGENT_INSTALLED is
                    // reported, and control falls through to WaitForKeyTagToRegister to wait for
                    // the IP.
                    if (!String.IsNullOrEmpty(loadedKeyTag.GetDeviceIp()))
                    {
                        // List IndexOf compares strings ordinally, so the recorded IP must equal a
                        // candidate entry exactly.
                        bcdrIpAddressIndex = potentialBcdrIPAddressesList.IndexOf(loadedKeyTag.GetDeviceIp());

                        if (bcdrIpAddressIndex > -1)
                        {
                            // Agent key tag already set for this BCDR device - no need to reinstall agent.
                            var potentialAgent = potentialBcdrIPAddresses[bcdrIpAddressIndex];

                            _credential_id = potentialAgent.ObveniaCredentialId;
                            _device_serial_number = potentialAgent.ObveniaDeviceSerialNumber;

                            this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALL_COMPLETED, _credential_id, _device_serial_number, loadedKeyTag, String.Empty);

                            // Clearing the persisted flag stops ResumeInstall from restarting an
                            // install that already reached an outcome.
                            RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning = false;

                            return;
                        }
                        else
                        {
                            // Agent key tag already set for a different BCDR device.
                            String message = $"Obvenia Backup Agent Key Tag already set on unexpected device ({loadedKeyTag.GetDeviceIp()}).";
                            this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR, _credential_id, _device_serial_number, loadedKeyTag, message);

                            RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning = false;

                            return;
                        }
                    }

                    // Agent key tag already set for an unknown BCDR device - no need to reinstall agent.
                    this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALLED, _credential_id, _device_serial_number, loadedKeyTag, String.Empty);
                }
                else
                {
                    // Agent must be installed.
                    this.DownloadInstaller(forKeyTag);

                    // Install failures and unreadable key tags throw here and end in the generic
                    // catch, which reports ERR_AGENT_KEYTAG_ERROR.
                    ObveniaAgentInstallStatus installStatus = this.InstallAndLoadAgentKeyTag();

                    loadedKeyTag = this.LoadAgentKeyTag(this._obveniaAgentInstallCancellationTokenSource.Token);

                    // When the freshly read IP matches no candidate, IndexOf gives -1 and the
                    // status goes out with null credential and serial; WaitForKeyTagToRegister
                    // keeps polling afterwards.
                    bcdrIpAddressIndex = potentialBcdrIPAddressesList.IndexOf(loadedKeyTag.GetDeviceIp());

                    if (bcdrIpAddressIndex > -1)
                    {
                        var potentialAgent = potentialBcdrIPAddresses[bcdrIpAddressIndex];

                        _credential_id = potentialAgent.ObveniaCredentialId;
                        _device_serial_number = potentialAgent.ObveniaDeviceSerialNumber;
                    }

                    this.SetAgentInstallTaskStatus(installStatus, _credential_id, _device_serial_number, loadedKeyTag, String.Empty);
                }

                // Reached from the fresh-install path and from the already-installed path with no
                // IP. It can block for up to two days after the recorded start date.
                WaitForKeyTagToRegister(potentialBcdrIPAddressesList, potentialBcdrIPAddresses);
            }
            catch (OperationCanceledException)
            {
                // Cancellation from either cancel method ends here; it is traced as a normal end
                // and no error status is sent.
                TechDoc("Obvenia Backup Agent Key Tag Install Thread terminated with success.");
            }
            catch (Exception th_ex)
            {
                // Any other failure is traced and reported as ERR_AGENT_KEYTAG_ERROR with the
                // exception message and no key tag data.
                this.HandleException(th_ex);
                this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR, _credential_id, _device_serial_number, null, th_ex.Message);
            }
            finally
            {
                // This runs on every exit path. File.Delete ignores a missing file, so it is
                // harmless when nothing was downloaded.
                File.Delete(this.InstallerPath());
                this._obveniaAgentInstallInProgress = false;
            }
        };

        // The thread is a background thread, so a pending two-day wait does not keep the process
        // alive.
        this._obveniaAgentInstallThread = new Thread(th) { IsBackground = true };
        this._obveniaAgentInstallThread.Start();
    }

    #endregion

    #region Private Mesthods

    /// <summary>
    /// A fixed file name in the temp directory is shared by the download, the install and the
    /// cleanup in StartInstall's finally block.
    /// </summary>
    private string InstallerPath()
    {
        return Path.Combine(Path.GetTempPath(), StringResolver.GetString(-3842569));
    }

    /// <summary>
    /// Reports INF_AGENT_FILE_DOWNLOADING with no device data, then downloads synchronously to
    /// InstallerPath. Explicit proxy settings take precedence over the system-proxy flag; with
    /// neither, Proxy stays null and no proxy is used. On failure the partial file is deleted and a
    /// wrapping exception is thrown, so the worker reports the error.
    /// </summary>
    private void DownloadInstaller(AgentInstallTaskArguments args)
    {
        this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.INF_AGENT_FILE_DOWNLOADING, default(Int64?), null, null, String.Empty);

        try
        {
            using (WebClient client = new WebClient())
            {
                IWebProxy proxy = null;
                if (this._proxy_settings != null)
                {
                    proxy = new WebProxy(this._proxy_settings.Server, this._proxy_settings.Port);
                    proxy.Credentials = new NetworkCredential(this._proxy_settings.Username, this._proxy_settings.Password);
                }
                else if (this._use_system_proxy)
                {
                    proxy = WebRequest.DefaultWebProxy;
                }

                client.Proxy = proxy;
                client.DownloadFile(args.AgentDownloadUrl, this.InstallerPath());
            }
        }
        catch (Exception ex)
        {
            TechDoc(String.Format("[ObveniaAPI] Obvenia Backup ERROR: {0}: {1}", "DownloadObveniaInstaller", ex));
            System.IO.File.Delete(this.InstallerPath());
            throw new Exception($"Could not download Obvenia Backup Agent - {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Runs the installer hidden and waits with no timeout for it to exit. Exit code 0 means
    /// success, 3010 means success with a restart required, and anything else throws. After a
    /// 5-second pause it reads up to five times, one second apart, until both agent ID and path are
    /// present. Missing values throw only when no restart is pending; with 3010 it returns
    /// INF_AGENT_INSTALLED_REBOOT_REQUIRED even if nothing could be read.
    /// </summary>
    private ObveniaAgentInstallStatus InstallAndLoadAgentKeyTag()
    {
        this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALLING, default(Int64?), null, null, String.Empty);

        Boolean restartRequired = false;
        using (System.Diagnostics.Process extProcess = new System.Diagnostics.Process())
        {
            extProcess.StartInfo.FileName = this.InstallerPath();
            //use the installparameters for install arguments
            extProcess.StartInfo.Arguments = this._obveniaAgentInstallParameters;
            extProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            extProcess.Start();
            extProcess.WaitForExit();

            TechDoc(String.Format("[ObveniaAPI] ObveniaAgent Install ProcessExit: {0}", extProcess.ExitCode));

            if (extProcess.ExitCode != 0)
            {
                // Not a successful or successful but restart requided result code.
                if (extProcess.ExitCode != 3010)
                {
                    throw new Exception(String.Format("{0} startup failed, returned error: {1}", StringResolver.GetString(-3842569), extProcess.ExitCode));
                }

                restartRequired = true;
            }
        }

        // If cancellation happens during this pause, the wait ends early and the next line throws
        // OperationCanceledException.
        this._obveniaAgentInstallCancellationTokenSource.Token.WaitHandle.WaitOne((Int32)(TimeSpan.FromSeconds(5).TotalMilliseconds));
        this._obveniaAgentInstallCancellationTokenSource.Token.ThrowIfCancellationRequested();

        InstallDeviceState loadedKeyTag = new InstallDeviceState();

        // Example: if both values first appear on the third read, the loop breaks after about 5 s
        // plus 2 s of waiting. A fifth failed read still waits one more second before the checks
        // below.
        for (Int32 i = 0; i < 5; i++)
        {
            loadedKeyTag = this.LoadAgentKeyTag(this._obveniaAgentInstallCancellationTokenSource.Token);

            if (!String.IsNullOrEmpty(loadedKeyTag.GetBackupAgentId())
                && !String.IsNullOrEmpty(loadedKeyTag.GetAgentPath()))
            {
                break;
            }

            this._obveniaAgentInstallCancellationTokenSource.Token.WaitHandle.WaitOne((Int32)(TimeSpan.FromSeconds(1).TotalMilliseconds));
            this._obveniaAgentInstallCancellationTokenSource.Token.ThrowIfCancellationRequested();
        }

        if (String.IsNullOrEmpty(loadedKeyTag.GetBackupAgentId())
            && !restartRequired)
        {
            throw new Exception("Could not read agent key tag from database.");
        }

        if (String.IsNullOrEmpty(loadedKeyTag.GetAgentPath())
            && !restartRequired)
        {
            throw new Exception($"Could not read path to database containing agent key tag.");
        }

        return restartRequired ? ObveniaAgentInstallStatus.INF_AGENT_INSTALLED_REBOOT_REQUIRED : ObveniaAgentInstallStatus.INF_AGENT_INSTALLED;
    }

    /// <summary>
    /// Reads a key value and a path value from two HKLM subkeys, where missing keys or values give
    /// null. Agent ID and IP come from data.db inside the path directory and are read only when
    /// that file exists; otherwise both stay null. Registry problems never throw here, but the
    /// database readers can throw once their retries run out.
    /// </summary>
    private InstallDeviceState LoadAgentKeyTag(CancellationToken token)
    {
        RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
        String keyTag = LoadRegistryKeyValue(localMachine, @"SOFTWARE\CentraStage", @"Key");
        String agentPath = LoadRegistryKeyValue(localMachine, @"SOFTWARE\WOW6432Node\CentraStage", @"Path");

        // Replace removes every occurrence of the prefix, not just a leading one; e.g. "K3700-abc"
        // becomes "abc".
        if (!String.IsNullOrWhiteSpace(keyTag))
        {
            // Must remove the Device ID prefix if it exists.
            keyTag = keyTag.Replace("K3700-", String.Empty);
        }

        if (!String.IsNullOrWhiteSpace(agentPath))
        {
            // Must remove the Device ID prefix if it exists.
            agentPath = agentPath.Replace("K3700-", String.Empty);
        }

        // This starts as "a path was read" and is narrowed below to "data.db exists at that path".
        Boolean agentDatabaseExists = !String.IsNullOrWhiteSpace(agentPath);

        String agentId = null;
        String agentIp = null;

        if (agentDatabaseExists)
        {
            String databasePath = Path.Combine(agentPath, @"data.db");
            agentDatabaseExists = File.Exists(databasePath);

            // Each reader copies the database and retries on its own, so one call can make up to
            // ten copy-and-query attempts.
            agentId = agentDatabaseExists ? LoadAgentId(databasePath, token) : null;
            agentIp = agentDatabaseExists ? LoadAgentIp(databasePath, token) : null;
        }

        // A new state object is built on every call, so callers never hold values from an earlier
        // read.
        InstallDeviceState agentTag = new InstallDeviceState();
        agentTag.SetAgentPath(keyTag);
        agentTag.SetBackupAgentId(agentId);
        agentTag.SetDeviceIp(agentIp);

        return agentTag;
    }

    /// <summary>
    /// Makes up to five attempts, one second apart. Each attempt reads every ip row from the agent
    /// table: no rows gives null, exactly one gives that value, and two or more throw, which counts
    /// as a failed attempt. The fifth failure is rethrown wrapped. The token only shortens the
    /// pause between attempts and never stops the loop.
    /// </summary>
    private String LoadAgentIp(String databasePath, CancellationToken token)
    {
        String databaseCopyPath = String.Empty;
        for (Int32 i = 1; i <= 5; i++)
        {
            try
            {
                // Queries run against a fresh temp copy. If the copy fails, the query falls back
                // to the database in place, and the null assignment leaves the finally block
                // nothing to delete.
                databaseCopyPath = GetTemporaryDirectoryFile();
                if (!this.TryCopyDatabase(databasePath, databaseCopyPath))
                {
                    this.TryDeleteFile(databaseCopyPath);
                    databaseCopyPath = null;
                }

                // Use the connection string to specify the path of the database to read. 
                // You must specify the Data Source type.
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection($"Data Source={databaseCopyPath ?? databasePath}"))
                {
                    conn.Open();

                    System.Collections.Generic.List<String> ips = new System.Collections.Generic.List<String>();
                    String sqlLoadAgentIp = "SELECT ip FROM agent";
                    using (System.Data.SQLite.SQLiteCommand sqlCommandLoadAgentIp = new System.Data.SQLite.SQLiteCommand(sqlLoadAgentIp, conn))
                    {
                        using (System.Data.SQLite.SQLiteDataReader dr = sqlCommandLoadAgentIp.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                ips.Add(dr.GetString(0));
                            }
                        }
                    }

                    if (ips.Count == 0)
                    {
                        return null;
                    }

                    if (ips.Count == 1)
                    {
                        return ips[0];
                    }
                }

                // Reached only when two or more rows were read; throwing sends this case through
                // the retry logic.
                throw new Exception("Multiple agents found in settings database - should not happen.");
            }
            catch (Exception ex)
            {
                TechDoc(String.Format("[ObveniaAPI] Obvenia Backup ERROR: {0}: {1}", "LoadAgentProperties", ex));
                if (i == 5)
                {
                    throw new Exception($"Could not read Obvenia Backup Agent IP - {ex.Message}", ex);
                }
            }
            finally
            {
                // The copy is removed after every attempt, including the returns inside the try.
                this.TryDeleteFile(databaseCopyPath);
            }

            token.WaitHandle.WaitOne(1000);
        }

        return null;
    }

    /// <summary>
    /// Copies without overwriting, so an existing destination makes the copy fail; the GUID file
    /// name makes such a clash unlikely. Any failure is traced and reported as false instead of
    /// thrown.
    /// </summary>
    private Boolean TryCopyDatabase(String databasePath, String databaseCopyPath)
    {
        try
        {
            TechDoc("[ObveniaAPI] Copy Obvenia Database to: " + databasePath + " :: " + databaseCopyPath);
            File.Copy(databasePath, databaseCopyPath);
            return true;
        }
        catch (Exception ex)
        {
            TechDoc(String.Format("[ObveniaAPI] Could not copy Obvenia Database to temp. path: {0}", ex));
            return false;
        }
    }

    /// <summary>
    /// Deletes on a best-effort basis: null or empty paths and missing files are ignored, and
    /// errors are only traced, so it can run in finally blocks without hiding the original
    /// exception.
    /// </summary>
    private void TryDeleteFile(String filePath)
    {
        try
        {
            if (String.IsNullOrEmpty(filePath))
            {
                return;
            }

            FileInfo tempFile = new FileInfo(filePath);
            if (tempFile.Exists)
            {
                tempFile.Delete();
            }
        }
        catch (Exception ex)
        {
            TechDoc($"[ObveniaAPI] Could not delete temporary file ({filePath}): {ex}");
        }
    }

    /// <summary>
    /// A new GUID per call gives each attempt its own file under the temp directory.
    /// </summary>
    private static String GetTemporaryDirectoryFile()
    {
        return Path.Combine(Path.GetTempPath(), $"tdac_obvenia_backup_settings_{Guid.NewGuid()}.db");
    }

    /// <summary>
    /// Uses the same five-attempt copy-and-query pattern as LoadAgentIp. The ID is the first
    /// returned ssl_cert name with ".crt" removed, e.g. "1234.crt" gives "1234". If there is no row
    /// or the name is empty, the first agent uuid is used instead; an empty uuid or no agent row
    /// gives null.
    /// </summary>
    private String LoadAgentId(String databasePath, CancellationToken token)
    {
        String databaseCopyPath = String.Empty;
        String agentId;
        for (Int32 i = 1; i <= 5; i++)
        {
            try
            {
                databaseCopyPath = GetTemporaryDirectoryFile();
                if (!this.TryCopyDatabase(databasePath, databaseCopyPath))
                {
                    this.TryDeleteFile(databaseCopyPath);
                    databaseCopyPath = null;
                }

                // Use the connection string to specify the path of the database to read. 
                // You must specify the Data Source type.
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection($"Data Source={databaseCopyPath ?? databasePath}"))
                {
                    conn.Open();

                    String sql = "SELECT name FROM ssl_cert";
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(sql, conn))
                    {
                        using (System.Data.SQLite.SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                String name = dr.GetString(0);

                                if (!String.IsNullOrEmpty(name))
                                {
                                    agentId = name.Replace(".crt", String.Empty);
                                    return agentId;
                                }
                            }
                        }
                    }

                    sql = "SELECT uuid FROM agent";
                    using (System.Data.SQLite.SQLiteCommand uuidCmd = new System.Data.SQLite.SQLiteCommand(sql, conn))
                    {
                        using (System.Data.SQLite.SQLiteDataReader dr = uuidCmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                String uuid = dr.GetString(0);
                                if (String.IsNullOrEmpty(uuid))
                                {
                                    return null;
                                }

                                agentId = uuid.Replace(".crt", String.Empty);
                                return agentId;
                            }
                        }
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                TechDoc(String.Format("[ObveniaAPI] Obvenia Backup ERROR: {0}: {1}", "LoadAgentProperties", ex));
                if (i == 5)
                {
                    throw new Exception($"Could not read Obvenia Backup Agent ID - {ex.Message}", ex);
                }
            }
            finally
            {
                this.TryDeleteFile(databaseCopyPath);
            }

            token.WaitHandle.WaitOne(1000);
        }

        return null;
    }

    /// <summary>
    /// Opens the subkey read-only. A missing subkey gives null through the null-conditional, a
    /// non-string value such as a DWORD gives null through the as cast, and any exception also
    /// gives null.
    /// </summary>
    private String LoadRegistryKeyValue(RegistryKey root, String subKey, String key)
    {
        try
        {
            using (RegistryKey readKey = root.OpenSubKey(subKey, false))
            {
                return readKey?.GetValue(key) as String;
            }
        }
        catch
        {
            // Ignore errors - Registry path not existing... etc.
            return null;
        }
    }

    /// <summary>
    /// Builds the status snapshot and traces it as JSON with enum names as text. It then passes the
    /// snapshot to the callback through Retry.Do, with a one-second delay, a retry count of 5 and
    /// TryImmediateRetryAfterException as predicate. Anything that escapes is traced and swallowed,
    /// so reporting never interrupts the install. A null agentKeyTag leaves agent ID and device IP
    /// null.
    /// </summary>
    private void SetAgentInstallTaskStatus(ObveniaAgentInstallStatus status, Int64? credentialID, String deviceSerialNumber, InstallDeviceState agentKeyTag, String errorMessage)
    {
        AgentInstallTaskStatus agentKeyTagTaskStatus = new AgentInstallTaskStatus()
        {
            Status = status,
            ObveniaCredentialId = credentialID,
            ObveniaBCDRDeviceSerialNumber = deviceSerialNumber,
            ObveniaBackupAgentId = agentKeyTag?.GetBackupAgentId(),
            ObveniaBCDRDeviceIP = agentKeyTag?.GetDeviceIp(),
            ErrorMessage = errorMessage
        };

        TechDoc("[ObveniaAPI] Log status: " + JsonConvert.SerializeObject(agentKeyTagTaskStatus, new StringEnumConverter()) + StringResolver.GetString(-3807248));

        try
        {
            Action action = new Action(() => this._create_install_task_status(agentKeyTagTaskStatus));
            TimeSpan delayBetweenRetries = TimeSpan.FromSeconds(1);
            Int32 retryCount = 5;
            Boolean continueOnCapturedContext = true;
            Func<Exception, Int32, Boolean> shouldRetryPredicate = (e, r) => TryImmediateRetryAfterException(e, r);
            RalleZa.CommonWrapper.Helpers.Retry.Do(action, delayBetweenRetries, retryCount, continueOnCapturedContext, shouldRetryPredicate);
        }
        catch (Exception ex)
        {
            TechDoc(String.Format("[ObveniaAPI] Failed to create AgentKeyTag status: {0}", ex));
        }
    }

    /// <summary>
    /// Traces every failed attempt and returns true only when the callback threw
    /// ServerTooBusyException; the retry number appears only in the trace text.
    /// </summary>
    private static Boolean TryImmediateRetryAfterException(Exception ex, Int32 retryNo)
    {
        TechDoc(String.Format("[ObveniaAPI] Retry #{0} after exception (Exception: {1}).", retryNo, ex));

        return ex is ServerTooBusyException;
    }

    /// <summary>
    /// Polls every 120 s until the agent records a device IP, up to a deadline two days after the
    /// stored start date, or after method entry when none is stored. A matching IP reports
    /// INF_AGENT_INSTALL_COMPLETED with that device's credential and serial, and an unknown IP
    /// reports ERR_AGENT_KEYTAG_ERROR; both clear the running flag. If the deadline passes first,
    /// it returns without reporting. Example: a start date 47 hours ago leaves one hour, about 30
    /// polls.
    /// </summary>
    private void WaitForKeyTagToRegister(System.Collections.Generic.List<String> potentialBCDRDeviceIps, System.Collections.Generic.IList<BCDRDeviceInfo> potentialBCDRDevices)
    {
        DateTime now;
        now = RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationStartDate ?? DateTime.UtcNow;
        TechDoc("[ObveniaAPI] WaitForKeyTagToRegister");

        while (DateTime.UtcNow < now.AddDays(2))
        {
            Int64? credentialID_Nullable = default(Int64?);
            String deviceSerialNumber_Nullable = null;
            InstallDeviceState agentKeyTag = this.LoadAgentKeyTag(this._obveniaAgentInstallCancellationTokenSource.Token);
            if (String.IsNullOrEmpty(agentKeyTag.GetDeviceIp()))
            {
                // Cancellation ends this wait early, and the next line throws
                // OperationCanceledException to leave the loop.
                this._obveniaAgentInstallCancellationTokenSource.Token.WaitHandle.WaitOne(120 * 1000);
                this._obveniaAgentInstallCancellationTokenSource.Token.ThrowIfCancellationRequested();
                continue;
            }

            int indexOfPotentialBCDRDevice = potentialBCDRDeviceIps.IndexOf(agentKeyTag.GetDeviceIp());
            if (indexOfPotentialBCDRDevice == -1)
            {
                var _error_message = $"Obvenia Backup Agent Key Tag already set on unexpected device ({agentKeyTag.GetDeviceIp()}).";
                this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.ERR_AGENT_KEYTAG_ERROR, credentialID_Nullable, deviceSerialNumber_Nullable, agentKeyTag, _error_message);
                RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning = false;
                return;
            }

            var potentialAgent = potentialBCDRDevices[indexOfPotentialBCDRDevice];
            credentialID_Nullable = potentialAgent.ObveniaCredentialId;
            deviceSerialNumber_Nullable = potentialAgent.ObveniaDeviceSerialNumber;
            this.SetAgentInstallTaskStatus(ObveniaAgentInstallStatus.INF_AGENT_INSTALL_COMPLETED, credentialID_Nullable, deviceSerialNumber_Nullable, agentKeyTag, String.Empty);
            RalleZa.Service.Configuration.RuntimeSettings.ObveniaBackupAgentInstallationRunning = false;
            return;
        }
    }

    /// <summary>
    /// Disposes only the current token source.
    /// </summary>
    public void Dispose()
    {
        _obveniaAgentInstallCancellationTokenSource?.Dispose();
    }

    /// <summary>
    /// Traces the full exception text and ignores null.
    /// </summary>
    private void HandleException(Exception th_exception)
    {
        if (th_exception == null)
        {
            return;
        }

        TechDoc(th_exception.ToString());
    }

    /// <summary>
    /// All tracing in the class goes through here under one category; null messages are dropped.
    /// </summary>
    private static void TechDoc(String message)
    {
        if (message == null)
        {
            return;
        }

        TraceLog.Trace("[ObveniaAPI]", message, false);
    }
    #endregion

    /// <summary>
    /// Plain mutable holder for what LoadAgentKeyTag reads. Any field may be null, so callers test
    /// the getters with String.IsNullOrEmpty.
    /// </summary>
    private sealed class InstallDeviceState
    {
        private string agentPath;
        private string backupAgentId;
        private string deviceIp;

        public string GetAgentPath()
        {
            return agentPath;
        }

        public void SetAgentPath(string value)
        {
            agentPath = value;
        }

        public string GetBackupAgentId()
        {
            return backupAgentId;
        }

        public void SetBackupAgentId(string value)
        {
            backupAgentId = value;
        }

        public string GetDeviceIp()
        {
            return deviceIp;
        }

        public void SetDeviceIp(string value)
        {
            deviceIp = value;
        }
    }
}
