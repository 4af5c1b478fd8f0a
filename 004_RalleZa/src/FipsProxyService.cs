/*
 * Runs a helper proxy process for FIPS-compliant communication and exchanges messages with it over
 * a loopback TCP socket. Start opens a listener on a free loopback port and runs a background
 * loop. The loop launches the proxy executable with that port as its argument, accepts only a
 * connection whose remote port belongs to the launched process, and reads length-prefixed JSON
 * messages from it. An Init message stores the proxy's port and certificate thumbprint in
 * RuntimeSettings, installs a process-wide certificate validation callback and answers with a
 * Configure message carrying the outbound proxy settings. Stop cancels the loop, releases the
 * stream, listener, task and process, and clears the FIPS settings; Start, Initialize and Stop
 * share one lock.
 */
using Autofac;
using ELLEDEX.Framework.Utils.Net;
using RalleZa;
using RalleZa.Common;
using RalleZa.Service;
using RalleZa.Service.Communication.Models;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

internal sealed class FipsProxyService : IManagedService, ICommunicationHost, IDisposable
{
    /// <summary>
    /// Snake-case naming makes a property such as ProxyUrl appear as proxy_url; the same settings
    /// are used for reading and for writing messages.
    /// </summary>
    private readonly static JsonSerializerSettings jsonSettings = new JsonSerializerSettings
    {
        ContractResolver = new DefaultContractResolver
        {
            NamingStrategy = new SnakeCaseNamingStrategy()
        }
    };
    /// <summary>
    /// The folder is chosen by the bitness of the running process; RunProcess later resolves this
    /// relative path against the directory of the host executable.
    /// </summary>
    private readonly string processName = Path.Combine(Environment.Is64BitProcess ? Constants.fipsProxyPath : Constants.fipsProxy32Path, Constants.fipsProxyName);

    private Func<RalleZa.Service.Configuration.Communication.IRequestManager> getRequestManager;
    private CancellationToken shutdownCancellation;
    private TcpListener listener;
    private CancellationTokenSource linkedTokenSource;
    private Task listenerTask;
    private Process processInstance;
    private NetworkStream dataStream;
    /// <summary>
    /// Set once the failure after ten launch attempts has been reported, so later retry cycles do
    /// not report it again; a received Init message clears it.
    /// </summary>
    private bool isFipsEnabledErrorProcessed;
    /// <summary>
    /// Initialize holds this lock while calling Stop and Start, which take it again; Monitor locks
    /// are re-entrant, so this does not block.
    /// </summary>
    private readonly object syncObject;
    private int proxyPort;
    private string proxyThumbprint;
    /// <summary>
    /// Port the OS picked for the loopback listener; it is the only command-line argument given to
    /// the proxy process.
    /// </summary>
    private int tcpListenerPort;

    public FipsProxyService(Func<RalleZa.Service.Configuration.Communication.IRequestManager> requestManagerGetter, CancellationToken serviceShutdownTokenCancellation)
    {
        this.getRequestManager = requestManagerGetter;
        this.shutdownCancellation = serviceShutdownTokenCancellation;

        this.syncObject = new object();
    }

    public void Start()
    {
        lock (this.syncObject)
        {
            var runtimeSettingsClient = RuntimeSettings.AgentCommunicationData;

            // Returns when FIPS communication is off, or when a token source exists and is not
            // cancelled, meaning a run is active; a null source (never started, or cleared by
            // Stop) or a cancelled one lets a new run begin.
            if (runtimeSettingsClient?.IsFipsCompliantEnabled != true || this.linkedTokenSource?.IsCancellationRequested == false)
                return;

            // Linked to the service shutdown token, so either service shutdown or Stop ends the
            // loop.
            this.linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(this.shutdownCancellation);
            // Port 0 lets the OS choose a free port, and binding to loopback keeps the listener
            // off external interfaces.
            this.listener = new TcpListener(IPAddress.Loopback, 0);
            this.listener.Start();

            this.tcpListenerPort = ((IPEndPoint)this.listener.LocalEndpoint).Port;

            this.TraceDebug(string.Format("[FipsProxyService] Fips Manager: Starting listener at port: {0}", this.tcpListenerPort));

            // The token given to Task.Run only keeps the task from starting if it is already
            // cancelled; the loop itself checks the same token.
            this.listenerTask = Task.Run(() => this.ListenForConnections(), this.linkedTokenSource.Token);
        }
    }

    public Task CreateConfigureMessageAsync(CancellationToken cancellationToken)
    {
        var data = new FipsConfigureMessageData
        {
            ProxyUrl = string.Empty,
            ProxyPassword = string.Empty,
            ProxyUsername = string.Empty,
            UseSystemProxy = false
        };

        var message = new FipsConfigureMessage
        {
            Data = data
        };

        var proxySettings = RuntimeSettings.ProxySettings;

        if (proxySettings != null)
        {
            data.ProxyUrl = proxySettings.Server ?? string.Empty;

            // With an empty server the message goes out with empty fields and UseSystemProxy
            // false, even when the default system proxy is configured.
            if (string.IsNullOrWhiteSpace(data.ProxyUrl))
            {
                return this.SendMessageAsync<FipsConfigureMessage, FipsConfigureMessageData>(message, cancellationToken);
            }

            if (!data.ProxyUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !data.ProxyUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                data.ProxyUrl = "http://" + data.ProxyUrl;
            }

            // A port of zero or less adds no suffix, and the URL is left as built above.
            if (proxySettings.Port > 0)
            {
                data.ProxyUrl += $":{proxySettings.Port}";
            }

            data.ProxyUsername = proxySettings.Username;
            data.ProxyPassword = proxySettings.Password;
        }
        else if (RuntimeSettings.UseDefaultSystemProxySettings)
        {
            data.UseSystemProxy = true;
        }

        return this.SendMessageAsync<FipsConfigureMessage, FipsConfigureMessageData>(message, cancellationToken);
    }

    /// <summary>
    /// The finally block clears the FIPS settings however the loop ends, whether through
    /// cancellation, giving up, or an exception.
    /// </summary>
    private async Task RunSessionAsync(CancellationToken cancellationToken)
    {
        try
        {
            await this.ListenForConnections(cancellationToken);
        }
        finally
        {
            this.DisableFipsProxy();
        }
    }

    /// <summary>
    /// Each pass kills and relaunches the proxy, then serves a single connection until it closes.
    /// Failed launches are counted and each waits five seconds; an accepted connection resets the
    /// count.
    /// </summary>
    private async Task ListenForConnections(CancellationToken cancellationToken)
    {
        var startRetryAttempt = 0;

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // Ten consecutive failed launches, about fifty seconds of waiting, end the loop:
                // the error is reported once and the whole service is stopped.
                if (startRetryAttempt >= 10)
                {
                    ExecutionUtils.DoSafe(() =>
                    {
                        if (this.isFipsEnabledErrorProcessed)
                            return;

                        var requestManager = this.getRequestManager.Invoke();

                        // Without a request manager nothing is reported and the flag stays false,
                        // so a later give-up can report again.
                        if (requestManager == null)
                            return;

                        requestManager.ReportErrors(new ErrorType
                        {
                            ComputerIdentifier = RuntimeSettings.ComputerIdentifier,
                            Description = "The agent failed to connect to the managed monitoring service. This agent is configured to use a FIPS compliant communication and FIPS setup was failed to initialize. Please ensure prerequisites for FIPS are met in your system",
                            EventId = (int)EventIdTemplate.ApiConnectionFail,
                            Username = RuntimeSettings.AccountUsername,
                            OSDetails = "Version : " + ReleaseVersion.CurrentVersionText + ", Server : " + RuntimeSettings.ComputerName
                        });

                        this.isFipsEnabledErrorProcessed = true;
                    });

                    this.Stop();

                    return;
                }

                // A launch kills any previous proxy process and clears the published FIPS port
                // first.
                if (!this.StartFipsProxyService())
                {
                    this.TraceDebug($"[{nameof(FipsProxyService)}] RunProcess returned false. Retrying one more time");

                    // If cancellation arrives during the delay, it throws; the general catch below
                    // skips logging and the while condition ends the loop.
                    await Task.Delay(5000, cancellationToken);

                    startRetryAttempt++;

                    continue;
                }

                // The accept takes no token; Stop ends a pending accept by stopping the listener,
                // and the resulting exception is handled below. The stream is kept in a field so
                // SendMessageAsync writes to the current connection.
                using (var client = await this.AcceptProxyClientAsync().ConfigureAwait(false))
                using (this.dataStream = client.GetStream())
                {
                    startRetryAttempt = 0;

                    this.TraceDebug($"[{nameof(FipsProxyService)}] Connected to client");

                    while (!cancellationToken.IsCancellationRequested && client.Connected)
                    {
                        bool messageReceived = await this.ReceiveMessageAsync(cancellationToken);

                        // False means the connection closed or sent an empty payload; the pause
                        // delays the relaunch at the top of the loop.
                        if (messageReceived == false)
                        {
                            this.TraceDebug($"[{nameof(FipsProxyService)}] Connected client closed the connection");

                            await Task.Delay(5000, cancellationToken);

                            break;
                        }
                    }

                    this.TraceDebug($"[{nameof(FipsProxyService)}] Client disconnected");
                }
            }
            catch (ObjectDisposedException) when (cancellationToken.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                // Errors are logged only outside shutdown; the loop then starts another pass
                // without counting a failed attempt.
                if (!cancellationToken.IsCancellationRequested)
                {
                    this.TraceError(ex);
                }
            }
        }

        this.TraceDebug($"FipsProxyService is shut down");
    }

    /// <summary>
    /// Windows IP helper call, used only by IsProxyProcessPort to map local ports to owning process
    /// ids.
    /// </summary>
    [DllImport("iphlpapi.dll")]
    private static extern int GetExtendedTcpTable(IntPtr tcpTable, ref int size, bool order, int ipVersion, int tableClass, int reserved);

    /// <summary>
    /// Accepts connections until one comes from the proxy process this service started; a
    /// connection of any other local process is closed unread, so it cannot set the proxy port
    /// or the certificate that is trusted.
    /// </summary>
    private async Task<TcpClient> AcceptProxyClientAsync()
    {
        while (true)
        {
            var client = await this.listener.AcceptTcpClientAsync().ConfigureAwait(false);

            // For a loopback connection, the remote port is the local port of the connecting
            // socket in the other process, and that is the port the TCP table lists with its
            // owner.
            if (this.IsProxyProcessPort(((IPEndPoint)client.Client.RemoteEndPoint).Port))
                return client;

            this.TraceDebug($"[{nameof(FipsProxyService)}] Closed a connection that is not from the started proxy");
            client.Close();
        }
    }

    /// <summary>
    /// Whether the IPv4 TCP table with owners (TCP_TABLE_OWNER_PID_ALL) gives the started proxy
    /// process as the owner of the local port: rows of six DWORDs after the count, the local
    /// port (network byte order) third and the process id last.
    /// </summary>
    private bool IsProxyProcessPort(int port)
    {
        // A zero size with no buffer makes the first call report how many bytes the table needs.
        var size = 0;
        var table = IntPtr.Zero;

        try
        {
            int result;

            // While the call returns 122, the buffer is replaced with one of the size the call
            // wrote, because the table can grow between calls; freeing IntPtr.Zero on the first
            // pass does nothing.
            while ((result = GetExtendedTcpTable(table, ref size, false, 2, 5, 0)) == 122)
            {
                Marshal.FreeHGlobal(table);
                table = Marshal.AllocHGlobal(size);
            }

            // Any result other than 0 gives a count of zero, so the method returns false.
            for (int i = 0, count = result == 0 ? Marshal.ReadInt32(table) : 0; i < count; i++)
            {
                // A 4-byte count comes first, then 24-byte rows; +8 selects the third DWORD. Row
                // 2, for example, starts at 4 + 48 = 52, so its port is read at 60.
                var localPort = Marshal.ReadInt32(table, 4 + i * 24 + 8);

                // The low two bytes are swapped into host order: port 50000 (0xC350) is stored as
                // 0x50C3. A null processInstance never matches, so no connection is accepted
                // before a launch.
                if (((localPort & 0xFF) << 8 | (localPort >> 8) & 0xFF) == port && Marshal.ReadInt32(table, 4 + i * 24 + 20) == this.processInstance?.Id)
                    return true;
            }

            return false;
        }
        finally
        {
            Marshal.FreeHGlobal(table);
        }
    }

    private async Task<bool> ReceiveMessageAsync(CancellationToken cancellationToken)
    {
        byte[] buffer = new byte[2]; //The max data length is 65535. So indicator to hold the data length is of 2 bytes.
        var bytesReceived = await this.ReadFullyAsync(buffer, cancellationToken);

        if (bytesReceived == 0)
            return false;

        //Little Endian - to Host endianness
        var messageLength = BitConverter.ToUInt16(buffer, 0);

        // A length of zero yields an empty string, so the method returns false and the connection
        // is treated as closed.
        buffer = new byte[messageLength];

        // If the peer closes mid-message, the unread tail stays zero and is removed by the TrimEnd
        // below.
        await this.ReadFullyAsync(buffer, cancellationToken);

        var receivedRawData = Encoding.UTF8.GetString(buffer).TrimEnd('\0');

        this.TraceDebug($"Data received from client : {receivedRawData}");

        if (string.IsNullOrWhiteSpace(receivedRawData))
            return false;

        // Handling uses the service shutdown token rather than the loop's linked token, so Stop
        // alone does not cancel a reply in progress.
        await this.ProcessMessageAsync(receivedRawData, this.shutdownCancellation);

        return true;
    }

    /// <summary>
    /// Reads until the buffer is full or the client closes the connection, as TCP may deliver a
    /// message in several pieces; returns the number of bytes read.
    /// </summary>
    private async Task<int> ReadFullyAsync(byte[] buffer, CancellationToken cancellationToken)
    {
        // ReadAsync returns 0 once the peer has closed, which ends the loop with a short total; a
        // total of 0 tells the caller the connection is gone.
        int total = 0, read;

        while (total < buffer.Length && (read = await this.dataStream.ReadAsync(buffer, total, buffer.Length - total, cancellationToken)) > 0)
            total += read;

        return total;
    }

    private async Task ProcessMessageAsync(string message, CancellationToken cancellationToken)
    {
        // Only the type field is read at first; the type is compared case-sensitively, and only
        // "Init" is parsed into its full shape.
        var baseMessage = JsonConvert.DeserializeObject<FipsMessageBase>(message, jsonSettings);

        if (baseMessage.Type == "Init")
        {
            var fipsMessage = JsonConvert.DeserializeObject<FipsInitMessage>(message, jsonSettings);
            await this.HandleInitMessageAsync(fipsMessage, cancellationToken);
        }
        else
            this.TraceDebug($"Message type : {baseMessage.Type} is not handled in the Agent");
    }

    private async Task HandleInitMessageAsync(FipsInitMessage message, CancellationToken cancellationToken)
    {
        // A successful Init re-arms the one-time failure report.
        this.isFipsEnabledErrorProcessed = false;
        this.proxyPort = message.Data.Port;
        this.proxyThumbprint = message.Data.Certificate.Thumbprint;


        RuntimeSettings.FipsProxyPort = this.proxyPort;
        // Colons are removed, so "AB:CD:…" becomes "ABCD…", the form X509Certificate2.Thumbprint
        // uses; the callback compares the two case-insensitively.
        RuntimeSettings.FipsCertThumbprint = this.proxyThumbprint.Replace(":", string.Empty);

        // The callback is process-wide and is replaced on every Init; NotifyProxySettingsChanged
        // lets listeners of RuntimeSettings pick up the new port.
        this.HookRemoteCertificateValidationCallback();
        RuntimeSettings.NotifyProxySettingsChanged();

        this.TraceDebug(string.Format("Fips Proxy is started. Setup proxy port: {0}, cert thumbprint: {1}", this.proxyPort, this.proxyThumbprint));

        // The Configure reply goes over the same stream the Init arrived on.
        await this.CreateConfigureMessageAsync(cancellationToken);
    }

    /// <summary>
    /// Returns true when Process.Start does not throw; the new process is kept so Stop and the port
    /// ownership check can use it.
    /// </summary>
    private bool RunProcess(int agentPort)
    {
        var dllPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        var fipsProxyFilePath = Path.Combine(dllPath, this.processName);

        this.TraceDebug(string.Format("Start running fips proxy service. Exepath : {0}", fipsProxyFilePath));

        var startInfo = new ProcessStartInfo
        {
            FileName = fipsProxyFilePath,
            Arguments = string.Format("{0}", agentPort),
            CreateNoWindow = true,
            WorkingDirectory = dllPath,
            UseShellExecute = false,
        };

        try
        {
            this.processInstance = Process.Start(startInfo);
            return true;
        }
        catch (Exception e)
        {
            this.TraceDebug(string.Format("Start running fips proxy service is failed, Error:{0}", e));
        }
        return false;
    }

    /// <summary>
    /// Restarts the whole service. The Stop half runs even when FIPS is off, which clears any
    /// published FIPS settings.
    /// </summary>
    public void Initialize()
    {
        lock (this.syncObject)
        {
            this.Stop();

            this.Start();
        }
    }

    private bool StartFipsProxyService()
    {
        this.TraceDebug("Starting the FipsProxyService");

        try
        {
            // Cleared so callers do not use the old proxy's port while a new process starts.
            RuntimeSettings.FipsProxyPort = null;

            this.StopFipsProxyProcess();

            return this.RunProcess(this.tcpListenerPort);
        }
        catch (Exception ex)
        {
            this.TraceDebug(string.Concat("Fips Service encountered an error while starting: ", ex.Message));
        }

        return false;
    }

    private void StopFipsProxyProcess()
    {
        try
        {
            // Exceptions, for example from a process that has already exited, are only logged, so
            // a launch proceeds anyway.
            this.processInstance?.Kill();
            this.processInstance?.Dispose();
        }
        catch (Exception ex)
        {
            this.TraceDebug("Exception while terminating the FipsProxy Service: " + ex.Message);
        }
    }

    /// <summary>
    /// Each frame is a two-byte length followed by UTF-8 JSON. Reversing the BitConverter bytes
    /// puts the high byte first on a little-endian host: 300 bytes (0x012C) are sent as 01 2C.
    /// </summary>
    private async Task SendMessageAsync<TMessage, TData>(TMessage message, CancellationToken cancellationToken)
        where TMessage : FipsMessage<TData>
    {
        try
        {
            // Without a connected stream the message is dropped, not queued.
            if (this.dataStream == null || !this.dataStream.CanWrite)
            {
                this.TraceDebug("Data stream not initialized for sending the message to FIps!");
                return;
            }

            var jsonString = JsonConvert.SerializeObject(message, jsonSettings);

            var bytes = Encoding.UTF8.GetBytes(jsonString);

            var messageLength = Enumerable.Reverse(BitConverter.GetBytes((ushort)bytes.Length)).ToArray();

            await this.dataStream.WriteAsync(messageLength, 0, messageLength.Length, cancellationToken);
            await this.dataStream.WriteAsync(bytes, 0, bytes.Length, cancellationToken);
        }
        catch (Exception ex)
        {
            this.TraceDebug($"Error Sending message to fips proxy: {ex.Message}");
        }
    }

    public void Stop()
    {
        try
        {
            lock (this.syncObject)
            {
                // Cancelling first means that exceptions raised by the closed stream and stopped
                // listener are treated by the loop as shutdown and not logged.
                this.linkedTokenSource?.Cancel();

                // Disposing the stream and stopping the listener unblock a pending read or accept,
                // so the wait below can finish within its five seconds.
                ExecutionUtils.DoSafe(this.StopDataStream);
                ExecutionUtils.DoSafe(this.StopTcpListenerService);

                ExecutionUtils.DoSafe(() => this.listenerTask?.Wait(TimeSpan.FromSeconds(5)));

                ExecutionUtils.DoSafe(this.StopListenerTask);

                this.StopFipsProxyProcess();

                ExecutionUtils.DoSafe(() =>
                {
                    this.linkedTokenSource?.Dispose();
                    // Setting the field to null lets Start's guard allow a new run.
                    this.linkedTokenSource = null;
                });
            }
        }
        finally
        {
            // The finally block clears the published FIPS settings even if an earlier step throws.
            this.DisableFipsProxy();
        }
    }

    private void TraceError(Exception exception)
    {
        MonitorService.LogException(exception);
    }

    private void TraceDebug(string message)
    {
        MonitorService.LogMessage(message);
    }

    public void Dispose()
    {
        this.Stop();
    }

    /// <summary>
    /// Overload used by Start's Task.Run; it reads the token from the token source created in
    /// Start.
    /// </summary>
    private Task ListenForConnections()
    {
        return this.RunSessionAsync(this.linkedTokenSource.Token);
    }

    private void StopDataStream()
    {
        this.dataStream?.Dispose();
    }

    private void StopTcpListenerService()
    {
        this.listener?.Stop();
    }

    private void StopListenerTask()
    {
        this.listenerTask?.Dispose();
    }

    private void DisableFipsProxy()
    {
        // Listeners are notified only when something was actually set, so repeated Stop calls or
        // the session's finally block raise no extra notifications.
        var isFipsChanged = RuntimeSettings.FipsProxyPort.HasValue || RuntimeSettings.FipsCertThumbprint != null;

        RuntimeSettings.FipsProxyPort = null;
        RuntimeSettings.FipsCertThumbprint = null;

        if (isFipsChanged)
        {
            RuntimeSettings.NotifyProxySettingsChanged();
        }
    }

    private void HookRemoteCertificateValidationCallback()
    {
        // A server certificate passes when the FIPS proxy is enabled and its thumbprint equals the
        // one the proxy announced; any other certificate passes only without policy errors.
        ServicePointManager.ServerCertificateValidationCallback =
            (sender, certificate, chain, sslPolicyErrors) =>
            {
                var actualThumbprint = (certificate as X509Certificate2)?.Thumbprint;

                if (RuntimeSettings.IsFipsProxyEnabled &&
                    string.Equals(actualThumbprint, RuntimeSettings.FipsCertThumbprint, StringComparison.OrdinalIgnoreCase))
                {
                    TraceLog.Trace(nameof(FipsProxyService), "Certificate validation is succeeded with customized callback.", true);
                    return true;
                }

                return sslPolicyErrors == SslPolicyErrors.None;
            };
    }
}
