using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.CommandHandlers;
using RalleZa.Common;
using RalleZa.Relay.Models;
using RalleZa.Service.Configuration.Common;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using WebSocketSharp;

/// <summary>
/// Wrapper over websocket-sharp.
/// </summary>
public sealed class WebSocketClient : IStreamSession, IDisposable
{
    /// <summary>
    /// Returned when already connected so callers awaiting FlushAsync complete at once.
    /// </summary>
    private static readonly Task TaskCompletedTask = Task.FromResult(true);

    private readonly object taskLock = new object();
    private readonly object connectLock = new object();
    private readonly WebSocket webSocketClient;
    private readonly Dictionary<string, string> cookies;
    private readonly CancellationTokenSource cancellationTokenSource;
    private readonly AgentTraceContextFactory traceContextFactory;

    private volatile bool connected;
    private volatile bool disposed;

    private Task reconnectionTask;
    private Task connectInProgress;
    private TaskCompletionSource<bool> connectTaskCompletion;
    private EventHandler connectionOpened;
    private EventHandler<CloseEventArgs> connectionClosed;
    private EventHandler<ErrorEventArgs> connectionError;
    private int connectionDelay;
    private event Action<StreamObject> messageReceived;
    private event Action openedCallbacks;
    private event Action closedCallbacks;

    /// <summary>
    /// Creates new instance of <see cref="WebSocketClient"/>
    /// </summary>
    /// <param name="url"></param>
    /// <param name="cookies"></param>
    /// <param name="rtSettings"></param>
    /// <param name="cancellationToken">Token for cancelling connection to server, reconnection handling</param>
    public WebSocketClient(string url, Dictionary<string, string> cookies, IRuntimeSettings rtSettings,
        CancellationToken cancellationToken)
    {
        if (cookies == null)
        {
            throw new ArgumentNullException(nameof(cookies));
        }

        // The factory is built once; each outgoing message gets a fresh trace context from it.
        traceContextFactory = new AgentTraceContextFactory(StringResolver.GetString(-3837055));
        var traceContext = traceContextFactory.CreateNew(StringResolver.GetString(-3834437));

        // Copies the caller's dictionary before adding the trace entries, so the caller's instance
        // is never changed; a duplicate key there makes the initializer throw.
        this.cookies = new Dictionary<string, string>(cookies)
        {
            {StringResolver.GetString(-3834454), traceContext.TraceParent},
            {StringResolver.GetString(-3834472), traceContext.TraceState }
        };

        // Linked so that Disconnect can cancel reconnection without cancelling the caller's token,
        // while the caller's token still stops the loop.
        cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

        webSocketClient = new WebSocket(url);

        FixSecurityProtocols();

        webSocketClient.Log.Level = (WebSocketSharp.LogLevel)rtSettings.WebSocketLogLevel;

        webSocketClient.Log.Output = (d, s) => MonitorService.LogMessage($"[{d.Level}] - {d.Message}");
        
        SetProxySettings(url, rtSettings);

        foreach (var cookiePair in this.cookies)
        {
            // Cookie values are escaped, and a null value is sent as an empty string rather than
            // passed on as null.
            webSocketClient.SetCookie(new WebSocketSharp.Net.Cookie(cookiePair.Key, Uri.EscapeDataString(cookiePair.Value ?? string.Empty)));
        }

        webSocketClient.OnMessage += WebSocketClientOnOnMessage;
        connectionOpened = WebSocketClientOnOnOpen;
        connectionClosed = WebSocketClientOnOnClose;
        connectionError = WebSocketClientOnOnError;
    }


    #region Implementation of IStreamSession


    #region Subscriptions

    /// <inheritdoc />
    public void SubscribeObjects(Action<StreamObject> handler)
    {
        // Subscriptions are composed events; adding the same handler twice makes it run twice.
        messageReceived += handler;
    }

    /// <inheritdoc />
    public void SubscribeObjectUpdates(Action<StreamObject> handler)
    {
        // Despite its name, this removes a handler previously added through SubscribeObjects.
        messageReceived -= handler;
    }

    /// <inheritdoc />
    public void SubscribeStarted(Action handler)
    {
        openedCallbacks += handler;
    }

    /// <inheritdoc />
    public void SubscribeStopped(Action handler)
    {
        // Removes a handler from the opened callbacks, the same list SubscribeStarted adds to.
        openedCallbacks -= handler;
    }

    /// <inheritdoc />
    public void SubscribeConnected(Action handler)
    {
        // Adds to the closed callbacks, which run when the connection closes, not when it opens.
        closedCallbacks += handler;
    }

    /// <inheritdoc />
    public void SubscribeDisconnected(Action handler)
    {
        closedCallbacks -= handler;
    }

    #endregion
    
    /// <inheritdoc />
    public bool IsConnected()
    {
        return connected;
    }

    /// <summary>
    /// Connects to the server. Any new attempts to connect while already connecting will be ignored.
    /// </summary>
    /// <returns></returns>
    public Task FlushAsync()
    {
        lock (connectLock)
        {
            if (disposed)
            {
                return WriteErrorToTaskCompletionSource(new ObjectDisposedException("WSClientWrapper is disposed"));
            }

            if (connected)
            {
                return TaskCompletedTask;
            }

            // the connect is in progress
            if (connectInProgress != null && !connectInProgress.IsCompleted)
            {
                return connectInProgress;
            }

            connectTaskCompletion = new TaskCompletionSource<bool>();

            // Removing before adding keeps exactly one subscription per handler across repeated
            // connect attempts.
            webSocketClient.OnOpen -= connectionOpened;
            webSocketClient.OnClose -= connectionClosed;
            webSocketClient.OnError -= connectionError;

            webSocketClient.OnOpen += connectionOpened;
            webSocketClient.OnClose += connectionClosed;
            webSocketClient.OnError += connectionError;

            // ConnectAsync returns immediately; the task below completes only from the open, close
            // or error handlers.
            webSocketClient.ConnectAsync();

            connectInProgress = connectTaskCompletion.Task;
            return connectInProgress;
        }

    }

    /// <summary>
    /// Send message to the server.
    /// </summary>
    /// <param name="operationName">Name of the operation</param>
    /// <param name="protobufPayload">Data that will be added in the operation's request</param>
    /// <param name="isRequest">Flag indicating whether we are waiting for response or not</param>
    /// <param name="requestExpirationTime"></param>
    /// <param name="messageId">Message identifier</param>
    public void SendMessage(string operationName, IMessage protobufPayload, bool isRequest, DateTime requestExpirationTime,
        string messageId = null)
    {
        if (!connected)
        {
            MonitorService.LogMessage($"{nameof(SendMessage)} was called for operation #{operationName} but connection is not open.");
            return;
        }

        var message = protobufPayload?.ToByteString() ?? ByteString.Empty;
        // Oversized messages are logged as errors but still sent.
        if (message.Length > 2048)
        {
            MonitorService.LogMessageAsError(
                $"The message size for #{operationName} should never exceed 2048 bytes, but was {message.Length}.");
        }

        var traceContext = traceContextFactory.CreateNew(StringResolver.GetString(-3834437));

        var launcherRequest = new StreamObject
        {
            OperationName = operationName,
            Content = message,
            MessageId = messageId ?? Guid.NewGuid().ToString(),
            Finished = false,
            IsAwaitsResponse = isRequest,
            ExpirationTime = Timestamp.FromDateTime(requestExpirationTime),
            HasContent = protobufPayload != null,
            TraceParent = traceContext.TraceParent,
            TraceState = traceContext.TraceState
        };

        var rawData = launcherRequest.ToByteArray();
        webSocketClient.Send(rawData);
    }

    /// <summary>
    /// Close connection if open
    /// </summary>
    public void Close()
    {
        // reconnection task should stop
        connected = false;

        // signals to just closed connection that we want to shut it down
        cancellationTokenSource.Cancel();

        // unsubscribe from the events
        webSocketClient.OnOpen -= connectionOpened;
        webSocketClient.OnClose -= connectionClosed;
        webSocketClient.OnError -= connectionError;

        // reset connect-related variables
        TaskCompletionSource<bool> tcs;
        // The completion source is read under the same lock that FlushAsync uses to create it.
        lock (connectLock)
        {
            tcs = connectTaskCompletion;
            connectInProgress = null;
        }

        // signal the awaiters that the connection will be closed and they should not wait for connection to come back
        if (tcs != null && !tcs.Task.IsCompleted)
        {
            tcs.TrySetException(new Exception("Connection has been closed"));
        }

        // connection will not reconnect 
        try
        {
            // Close may throw if the socket never opened or is already closed; shutdown continues
            // regardless.
            webSocketClient.Close(CloseStatusCode.Normal, "WSClient wrapper closed by request");
        }
        catch
        {
            // ignored
        }

        // await the reconnection loop to end
        Task executingReconnectionTask;
        lock (taskLock)
        {
            executingReconnectionTask = reconnectionTask;
        }

        try
        {
            // Blocks until the reconnection loop sees the cancellation; calling this from inside
            // that loop would deadlock.
            executingReconnectionTask?.Wait();
        }
        catch
        {
            // ignored
        }
    }


    #endregion

    #region Implementation of IDisposable

    /// <inheritdoc />
    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        // Set before Disconnect so the close and reconnection paths see disposal and stop.
        disposed = true;

        // unblock connection waiters
        TaskCompletionSource<bool> tcs;
        lock (connectLock)
        {
            tcs = connectTaskCompletion;
            connectInProgress = null;
        }

        if (tcs != null && !tcs.Task.IsCompleted)
        {
            tcs.TrySetException(new ObjectDisposedException("WSClientWrapper is disposed"));
        }

        try
        {
            Close();
        }
        catch
        {
            // ignored
        }

        ((IDisposable)webSocketClient).Dispose();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Bellow is an async task that handles the connection loss.
    /// </summary>
    /// <returns></returns>
    private async Task ReconnectionLoop()
    {
        int currentReconnectionRetry = 0;
        var workStarted = DateTime.UtcNow;

        while (!cancellationTokenSource.IsCancellationRequested && !disposed)
        {
            // since the app can be running for a long time, while still being disconnected
            // the potential for overflow exception (number of retries) is quite high
            // that's why we reset the number of retries after 2 days of disconnection.
            var msRunning = (DateTime.UtcNow - workStarted).TotalDays;
            // After two days the retry count goes back to zero and the loop carries on retrying.
            if (msRunning >= 2)
            {
                MonitorService.LogMessage("Reconnection loop is running for a long time - resetting the counter");
                currentReconnectionRetry = 0;
                workStarted = DateTime.UtcNow;
            }

            try
            {
                // Delay is 2^retry seconds plus the close-code delay, e.g. retry 3 after code 1011
                // waits 8 + 30 = 38 s.
                TimeSpan delayFunctionOutput = TimeSpan.FromSeconds((Math.Pow(2, currentReconnectionRetry) + this.connectionDelay));
                MonitorService.LogMessage($"Reconnecting to the gateway (retry# {currentReconnectionRetry + 1} with {delayFunctionOutput.TotalSeconds}s delay)");

                // Cancellation throws here and lands in the catch, which then sees the cancelled
                // token and ends the loop.
                await Task.Delay(delayFunctionOutput, cancellationTokenSource.Token)
                            .ConfigureAwait(continueOnCapturedContext: false);

                if (cancellationTokenSource.IsCancellationRequested || disposed)
                {
                    break;
                }

                if (connected)
                {
                    break;
                }

                if (webSocketClient.ReadyState == WebSocketState.Closing
                    || webSocketClient.ReadyState == WebSocketState.Closed)
                {
                    // A failed connect faults this task, so the catch raises the retry count and
                    // the loop tries again.
                    await FlushAsync().ConfigureAwait(continueOnCapturedContext: false);
                }

                // Reached once a connect attempt has been started; further retries come from a new
                // close event.
                currentReconnectionRetry = 0;
                break;
            }
            catch (Exception ex)
            {
                currentReconnectionRetry++;
                MonitorService.LogMessage($"Failed to connect to the gateway after {currentReconnectionRetry} retries: {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Set proxy setting
    /// </summary>
    /// <param name="url"></param>
    /// <param name="rtSettings"></param>
    private void SetProxySettings(string url, IRuntimeSettings rtSettings)
    {
        ProxySettings proxySettings = rtSettings.ProxySettings;

        // If address proxy is present, don't use WebRequest.DefaultWebProxy (we need WCF-like behavior)
        if (proxySettings != null)
        {
            // Explicit proxy settings take priority; the system proxy is then never consulted.
            var proxyAddress = $"http://{proxySettings.Server}:{proxySettings.Port}";
            webSocketClient.SetProxy(proxyAddress, proxySettings.Username, proxySettings.Password);
            return;
        }

        if (!rtSettings.UseDefaultSystemProxySettings)
        {
            return;
        }

        Uri uri = new Uri(url);
        // Maps the web-socket scheme to its HTTP counterpart so the system proxy lookup, which
        // works on HTTP URIs, can resolve it.
        var scheme = uri.Scheme == StringResolver.GetString(-3834801) ? StringResolver.GetString(-3834702) : StringResolver.GetString(-3834811);
        var defaultPort = scheme == StringResolver.GetString(-3834702) ? 443 : 80;
        var finalUri = new UriBuilder(uri)
                       {
                           Scheme = scheme,
                           Port = uri.IsDefaultPort ? defaultPort : uri.Port
                       }.Uri;

        IWebProxy proxy = WebRequest.GetSystemWebProxy();
        Uri proxyUri = proxy.GetProxy(finalUri);

        // GetProxy returns the destination itself when no proxy applies, so equality means a
        // direct connection.
        if (!proxyUri.Equals(finalUri))
        {
            var webProxy = proxy as WebProxy;
            // Only a concrete WebProxy exposes credentials; otherwise the proxy is set without a
            // user name.
            var credentials = webProxy?.Credentials?.GetCredential(finalUri, "Negotiate");

            webSocketClient.SetProxy($"http://{proxyUri.Host}:{proxyUri.Port}", credentials?.UserName, credentials?.Password);
        }
    }

    /// <summary>
    /// Enables TLS 1.1 and TLS 1.2 for the web socket client.
    /// </summary>
    private void FixSecurityProtocols()
    {
        try
        {
            // The flags are ORed in, so protocols already enabled stay on.
            webSocketClient.SslConfiguration.EnabledSslProtocols |= SslProtocols.Tls11 | SslProtocols.Tls12;
        }
        catch (Exception ex)
        {
            MonitorService.LogException(ex);
        }
    }

    /// <summary>
    /// Should not return <code>null</code>!
    /// </summary>
    /// <returns></returns>
    private static Task WriteErrorToTaskCompletionSource(Exception e)
    {
        var tcs = new TaskCompletionSource<bool>();
        tcs.SetException(e);
        return tcs.Task;
    }


    #region Message handlers

    /// <summary>
    /// Event handler method invoked upon receiving a new message from the server.
    /// </summary>
    private void WebSocketClientOnOnMessage(object sender, MessageEventArgs e)
    {
        try
        {
            // now we expect only binary messages
            if (!e.IsBinary)
            {
                return;
            }

            StreamObject communicationObject = StreamObject.Parser.ParseFrom(e.RawData);
            messageReceived?.Invoke(communicationObject);
        }
        catch (Exception ex)
        {
            MonitorService.LogMessageWithException("Failed to invoke OnMessageReceived.", ex);
        }
    }

    /// <summary>
    /// Invoked when the connection is established/opened with the server
    /// </summary>
    /// <param name="sender">Senderobject.</param>
    /// <param name="e">Event arguments.</param>
    private void WebSocketClientOnOnOpen(object sender, EventArgs e)
    {
        // Set before waking connect waiters so they observe the connected state.
        connected = true;

        TaskCompletionSource<bool> tcs;
        lock (connectLock)
        {
            tcs = connectTaskCompletion;
            connectInProgress = null;
        }

        if (tcs != null)
        {
            tcs.TrySetResult(true);
        }

        ExecutionUtils.DoSafe(InvokeConnectionOpenedEvents);
    }

    private void InvokeConnectionOpenedEvents()
    {
        MonitorService.LogMessage("WSClient -> connected!");

        openedCallbacks?.Invoke();
    }

    /// <summary>
    /// Invoked when the connection was closed/lost
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Event arguments.</param>
    private void WebSocketClientOnOnClose(object sender, CloseEventArgs e)
    {
        connected = false;
        
        // Subscribers are told before waiting connect tasks fail; DoSafe shields the rest of this
        // handler from their exceptions.
        ExecutionUtils.DoSafe(InvokeConnectionClosedEvents);

        TaskCompletionSource<bool> tcs;
        lock (connectLock)
        {
            tcs = connectTaskCompletion;
            connectInProgress = null;
        }

        if (tcs != null && !tcs.Task.IsCompleted)
        {
            tcs.TrySetException(new Exception("WSClient connection has been closed."));
        }

        //  Relay has rejected our connection, so try on different reconnection interval 
        switch (e.Code)
        {
            case 1008:
                this.connectionDelay = 24 * 60 * 60;
                break;

            case 1011:
            case 1002:
                this.connectionDelay = 30;
                break;

            default:
                this.connectionDelay = 0;
                break;
        }
        
        //  After requesting disconnect, always stop reconnection attempts
        if (cancellationTokenSource.IsCancellationRequested)
        {
            return;
        }

        //  WSClient has been disposed, stop even thinking about reconnection
        if (disposed)
        {
            return;
        }


        // We spin up the reconnection loop after the initial connection has been established.
        lock (taskLock)
        {
            // Only one reconnection loop runs at a time; a close during an active loop does not
            // start another.
            if (reconnectionTask == null || reconnectionTask.IsCompleted)
            {
                reconnectionTask = Task.Run(ReconnectionLoop);
            }
        }
    }

    private void InvokeConnectionClosedEvents()
    {
        closedCallbacks?.Invoke();
    }

    /// <summary>
    /// Called when server returns an error to us
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="e">Event arguments.</param>
    private void WebSocketClientOnOnError(object sender, ErrorEventArgs e)
    {
        TaskCompletionSource<bool> tcs;
        lock (connectLock)
        {
            tcs = connectTaskCompletion;
            connectInProgress = null;
        }

        if (tcs != null && !tcs.Task.IsCompleted)
        {
            tcs.TrySetException(new Exception("WSClient connection error: " + e.Message, e.Exception));
        }
    }

    #endregion


    #endregion
}
