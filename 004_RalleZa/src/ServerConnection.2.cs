/*
 * Builds WCF client proxies to the agent's server and sends each report through one of them,
 * choosing per instance between a plain ServerClient and a message-secured SecureServerClient.
 * GetInstance picks account-password or group-token credentials from RuntimeSettings. In token
 * mode with a requestor it also takes a slot from a shared throttle, which Dispose gives back
 * once. Each proxy is built, configured and opened on first use, then reused until Disconnect
 * closes it. Secure calls go through ProcessMessageSecurityFailure, which records resync faults in
 * static RuntimeSettings and may switch Secure off for later instances.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Xml;
using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.Security;
using ELLEDEX.Framework.Utils.WCF;
using RalleZa.CommandHandlers;
using RalleZa.Common.Types;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Common;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.SecureServerService;
using RalleZa.Service.ServerService;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Discovery;
using RalleZa.Types.FileActions;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia.Edr;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.SystemFields;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;
using RalleZa.Types.Terminal;
using RuntimeSettings = RalleZa.Service.Configuration.RuntimeSettings;

public sealed partial class ServerConnection : IServerConnection, IDisposable
{
    /// <summary>
    /// Used as the limit for buffer size, received message size and four reader quotas on both
    /// bindings; 52428800 is 50 × 1024 × 1024. A reply larger than this is rejected while it is
    /// read, so raising it means changing this one constant, which covers both proxies.
    /// </summary>
    private const int MaxMessageSize = 52428800;

    /// <summary>
    /// Set only by the token constructor. Whether it is null decides how both proxy builders
    /// resolve the endpoint address. It also decides whether the secure proxy gets the JWT
    /// authentication inspector.
    /// </summary>
    private AgentGroupJWT _groupToken;
    /// <summary>
    /// Host taken from the decoded token. The proxy builders prefer it over the token's own Server
    /// value and fall back to the token Username when both are blank.
    /// </summary>
    private string _serverAddress;
    /// <summary>
    /// Set only in account mode and sent as the first argument of every server call; it stays null
    /// for token-mode instances.
    /// </summary>
    private string _accountUsername;
    /// <summary>
    /// Kept as a SecureString and turned into a plain string only inside GetAccountPassword, once
    /// per call; Dispose disposes it and sets it to null.
    /// </summary>
    private System.Security.SecureString _secureAccountPassword;
    /// <summary>
    /// When true in account mode, both proxy builders use _customServerUrl instead of building a
    /// URL from the account username.
    /// </summary>
    private bool _useCustomServer;
    private string _customServerUrl;
    /// <summary>
    /// Stored from RuntimeSettings at creation. Most report methods take their own identifier
    /// argument instead of reading this field.
    /// </summary>
    private string _computerIdentifier;
    /// <summary>
    /// Together with _customProxySettings this chooses the proxy for both bindings: the system
    /// proxy wins, then the custom proxy, otherwise no proxy.
    /// </summary>
    private bool _useSystemProxy;
    private ProxySettings _customProxySettings;
    /// <summary>
    /// Fixed at construction. Report methods that have both routes test it to choose one.
    /// Registration, error reporting, GetServerInfo and Synchronize never use the secure proxy.
    /// </summary>
    private readonly bool _useSecureServer;
    /// <summary>
    /// Both cached clients are created on first use, opened once, and kept until Disconnect sets
    /// them back to null.
    /// </summary>
    private ServerClient _server;
    private SecureServerClient _secureServer;
    /// <summary>
    /// Has a value only when a constructor is given one. GetInstance passes it only on the token
    /// path, right after taking a slot, so a value here means this instance holds one slot.
    /// </summary>
    private readonly ConnectionRequestor? _requestor;
    /// <summary>
    /// Guards ReleaseSlotOnce, so calling Dispose more than once releases the slot at most once.
    /// </summary>
    private bool _slotReleased;

    /// <summary>
    /// Token-mode constructor: it keeps the group token and server address and leaves the account
    /// username and password null. As a result GetAccountPassword returns null, and the plain
    /// proxy's authentication inspector supplies the token's JWT.
    /// </summary>
    private ServerConnection(string serverAddress, AgentGroupJWT agentToken, string computerIdentifier, bool useSystemProxy, ProxySettings customProxySettings, bool useSecureServer, ConnectionRequestor? requestor = null)
    {
        _serverAddress = serverAddress;
        _groupToken = agentToken;
        _computerIdentifier = computerIdentifier;
        _useSystemProxy = useSystemProxy;
        _customProxySettings = customProxySettings;
        _useSecureServer = useSecureServer;

        //  Keep track of the requestor
        if (requestor.HasValue)
        {
            _requestor = requestor.Value;
        }
    }

    /// <summary>
    /// Account-mode constructor: it keeps the username and SecureString password that every report
    /// call sends. It leaves _groupToken null, so the proxy builders use account-based addressing.
    /// </summary>
    private ServerConnection(string accountUsername, System.Security.SecureString secureAccountPassword, string computerIdentifier, bool useSystemProxy, ProxySettings customProxySettings, bool useCustomServer, string customServerAddress, bool useSecureServer = false, ConnectionRequestor? requestor = null)
    {
        _accountUsername = accountUsername;
        _secureAccountPassword = secureAccountPassword;
        _computerIdentifier = computerIdentifier;
        _useSystemProxy = useSystemProxy;
        _customProxySettings = customProxySettings;
        _useCustomServer = useCustomServer;
        _useSecureServer = useSecureServer;
        
        // The custom URL is resolved once here, using the secure flag given to this constructor,
        // and is read later by both proxy builders.
        if (useCustomServer)
        {
            _customServerUrl = ServerUrlFactory.BuildCustomUrl(customServerAddress, useSecureServer);
        }

        //  Keep track of the requestor
        if (requestor.HasValue)
        {
            _requestor = requestor.Value;
        }
    }

    /// <summary>
    /// Static, so one throttle is shared by every ServerConnection in the process. GetInstance
    /// acquires from it and ReleaseSlotOnce releases to it.
    /// </summary>
    private static ConnectionThrottle _serverConnectionsManager = new ConnectionThrottle();

    /// <summary>
    /// Factory for all instances. Proxy choices come from the runtimeSettings argument when one is
    /// given, with the static RuntimeSettings as fallback. Without an authentication token it
    /// builds an account connection and takes no slot. With one it decodes the token and, if a
    /// requestor is given, acquires a slot before construction.
    /// </summary>
    public static ServerConnection GetInstance(bool useSecureServer, ConnectionRequestor? requestor, IRuntimeSettings runtimeSettings)
    {
        // Secure mode needs RuntimeSettings.Secure to hold a value, because .Value is read below.
        // Asking for secure mode while it is unset throws here instead of failing later.
        if (useSecureServer && !RuntimeSettings.Secure.HasValue)
        {
            throw new System.Exception("Secure level have to be set");
        }
        // Example: if runtimeSettings is null, the static flag and the static ProxySettings are
        // used. If runtimeSettings has UseDefaultSystemProxySettings false and a null
        // ProxySettings, useSystemProxy is false and the proxy still falls back to the static
        // ProxySettings.
        bool useSystemProxy = runtimeSettings != null ? runtimeSettings.UseDefaultSystemProxySettings : RuntimeSettings.UseDefaultSystemProxySettings;
        ProxySettings proxy = runtimeSettings != null ? runtimeSettings.ProxySettings : null;
        if (proxy == null)
        {
            proxy = RuntimeSettings.ProxySettings;
        }
        // Account path: the requestor is not passed on. No slot is taken, and ReleaseSlotOnce will
        // do nothing for this instance.
        if (!RuntimeSettings.UseAuthenticationToken)
        {
            // Example: useSecureServer true with Secure false gives false. After
            // ProcessResyncFault turns Secure off, later instances therefore use the plain proxy
            // even when callers ask for secure.
            var useSecureServerInternal = useSecureServer && RuntimeSettings.Secure.Value;
            return new ServerConnection(RuntimeSettings.AccountUsername,
                RuntimeSettings.GetSecureAccountPassword(),
                RuntimeSettings.ComputerIdentifier,
                useSystemProxy,
                proxy,
                RuntimeSettings.UseCustomServer,
                RuntimeSettings.CustomServerAddress,
                useSecureServerInternal);
        }

        // Same secure calculation as on the account path; requesting secure still yields a plain
        // connection whenever RuntimeSettings.Secure is false.
        var useSecureServerInternal2 = useSecureServer && RuntimeSettings.Secure.Value;
        // The token's Server value is passed as the server address. The builders' preference for
        // _serverAddress and their fallback to the token Server therefore resolve to the same
        // host.
        var agentToken = RuntimeSettings.DecodedToken;
        string username = agentToken.Server;
        if (requestor.HasValue)
        {
            // The slot is taken before the instance exists. It is given back once, when the
            // connection is disposed.
            _serverConnectionsManager.AcquireSlot(requestor.Value);
        }
        // The token constructor receives the requestor, so Dispose can match the slot acquired
        // just above.
        return new ServerConnection(username, agentToken, 
            RuntimeSettings.ComputerIdentifier, 
            useSystemProxy, 
            proxy, 
            useSecureServerInternal2,
            requestor);
    }

    /// <summary>
    /// Shuts down both cached proxies independently, each inside its own swallowing try, so a
    /// failure on one never stops the other. It nulls the fields so a later proxy request builds a
    /// fresh client.
    /// </summary>
    private void Disconnect()
    {
        try
        {
            if (_server != null)
            {
                // A faulted WCF channel cannot be closed gracefully and Close on it throws, so it
                // is aborted instead.
                if (_server.State == CommunicationState.Faulted)
                {
                    _server.Abort();
                }
                else if (_server.State != CommunicationState.Closed)
                {
                    try
                    {
                        // The throttle slot is not released here: Dispose releases it once, after
                        // this call, whether Close succeeds or throws.
                        _server.Close();
                    }
                    catch
                    {
                        // A Close that throws leaves the channel unusable; Abort tears it down
                        // without waiting for the server.
                        _server.Abort();
                    }
                }
            }
            // Cleared even after Abort, so GetServerProxy never hands back a closed or aborted
            // client and builds a new one on the next call.
            _server = null;
        }
        catch
        {
        }

        // Same Faulted, Close and Abort sequence as for the plain proxy, kept in a separate try so
        // it still runs if the first block failed.
        try
        {
            if (_secureServer != null)
            {
                if (_secureServer.State == CommunicationState.Faulted)
                {
                    _secureServer.Abort();
                }
                else if (_secureServer.State != CommunicationState.Closed)
                {
                    try
                    {
                        _secureServer.Close();
                    }
                    catch
                    {
                        _secureServer.Abort();
                    }
                }
            }
            // Cleared so the next secure call rebuilds and reopens the client through
            // GetSecureServerProxy.
            _secureServer = null;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Called from Dispose. It releases the slot acquired in GetInstance only when a requestor was
    /// stored, and only on the first call.
    /// </summary>
    private void ReleaseSlotOnce()
    {
        if (_requestor.HasValue && !_slotReleased)
        {
            // The flag is set before ReleaseSlot, so even if the release throws, a second Dispose
            // does not try to release again.
            _slotReleased = true;
            _serverConnectionsManager.ReleaseSlot(_requestor.Value);
        }
    }

    /// <summary>
    /// Builds the one address header attached to every endpoint address created in this class:
    /// named "-", empty namespace, value StringConstants.SharedValue.
    /// </summary>
    internal System.ServiceModel.Channels.AddressHeader[] BuildHeader()
    {
        var list = new List<System.ServiceModel.Channels.AddressHeader>();
        list.Add(System.ServiceModel.Channels.AddressHeader.CreateAddressHeader("-", string.Empty, (object)StringConstants.SharedValue));
        return list.ToArray();
    }

    /// <summary>
    /// Returns the cached plain client if one exists. Otherwise it creates the client, sets its
    /// address, applies size limits, proxy and message inspectors, then opens and caches it. Every
    /// report sent on the plain route goes through here, so the first such call pays for building
    /// and opening.
    /// </summary>
    internal ServerClient GetServerProxy()
    {
        if (_server != null)
        {
            return _server;
        }
        if (_server == null)
        {
            _server = new ServerClient();
            // Token mode: if a server address or token Server is present it is given to
            // BuildCustomUrl, otherwise BuildUrl receives the token Username. Account mode uses
            // the prebuilt custom URL or BuildUrl on the account username. The URL flag here is
            // false; GetSecureServerProxy passes true.
            if (_groupToken != null)
            {
                if (!string.IsNullOrWhiteSpace(_serverAddress ?? _groupToken.Server))
                {
                    _server.Endpoint.Address = new EndpointAddress(new Uri(ServerUrlFactory.BuildCustomUrl(_serverAddress ?? _groupToken.Server, false)), this.BuildHeader());
                }
                else
                {
                    _server.Endpoint.Address = new EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(_groupToken.Username, false)), this.BuildHeader());
                }
            }
            else
            {
                if (_useCustomServer)
                {
                    _server.Endpoint.Address = new EndpointAddress(new Uri(_customServerUrl), this.BuildHeader());
                }
                else
                {
                    _server.Endpoint.Address = new EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(_accountUsername, false)), this.BuildHeader());
                }
            }

            // Size and proxy settings apply only when the configured binding is a
            // BasicHttpBinding. Any other binding type keeps its own limits and proxy behaviour.
            var binding = _server.Endpoint.Binding as BasicHttpBinding;
            if (binding != null)
            {
                var readerQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxStringContentLength = MaxMessageSize,
                    MaxArrayLength = MaxMessageSize,
                    MaxBytesPerRead = MaxMessageSize,
                    MaxNameTableCharCount = MaxMessageSize,
                    MaxDepth = 32
                };
                // UseDefaultWebProxy makes the binding use the process-wide
                // WebRequest.DefaultWebProxy, so each branch sets that static too. The value
                // therefore affects other web requests in the process, and the most recently built
                // proxy's choice is the one in force.
                if (_useSystemProxy)
                {
                    binding.UseDefaultWebProxy = true;
                    System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
                }
                else if (_customProxySettings != null)
                {
                    binding.UseDefaultWebProxy = true;
                    // The custom proxy is built from the configured server and port and carries
                    // the configured username and password as network credentials.
                    var webProxy = new System.Net.WebProxy(_customProxySettings.Server, _customProxySettings.Port);
                    webProxy.Credentials = new System.Net.NetworkCredential(_customProxySettings.Username, _customProxySettings.Password);
                    System.Net.WebRequest.DefaultWebProxy = webProxy;
                }
                else
                {
                    // No proxy: the binding stops using the default proxy and the process-wide
                    // default is cleared as well.
                    binding.UseDefaultWebProxy = false;
                    System.Net.WebRequest.DefaultWebProxy = null;
                }
                // MaxBufferSize and MaxReceivedMessageSize are kept equal, which BasicHttpBinding
                // needs in its buffered transfer mode; both come from MaxMessageSize.
                binding.MaxBufferSize = MaxMessageSize;
                binding.MaxReceivedMessageSize = MaxMessageSize;
                binding.ReaderQuotas = readerQuotas;
                _server.Endpoint.Binding = binding;
            }

            // Both inspectors run on each outgoing message. The lambda reads _groupToken when a
            // message is sent, and the null-conditional makes it yield null in account mode
            // instead of throwing.
            EndpointBehavior.Add<IServer>(_server,
                new EndpointBehavior(new IClientMessageInspector[]
                {
                    new AuthenticationHeaderHandler(() => _groupToken?.JWT),
                    new TraceHeaderHandler(StringResolver.GetString(-3837055), StringResolver.GetString(-3836943))
                }));
            // Waits fifteen seconds for activity on the channel before the call times out; this is
            // set on the binding the endpoint uses.
            _server.Endpoint.Binding.ReceiveTimeout = new TimeSpan(0, 0, 15);
        }
        // Reached only for a newly built client, because a cached one was returned at the top, so
        // each client is opened once.
        _server.Open();
        return _server;
    }

    /// <summary>
    /// Secure counterpart of GetServerProxy. It uses the same address rules with the URL flag set
    /// to true. It builds its own HTTPS transport binding instead of taking the configured one, and
    /// adds the message security inspector that SecurityInterface drives.
    /// </summary>
    internal SecureServerClient GetSecureServerProxy()
    {
        if (_secureServer != null)
        {
            return _secureServer;
        }
        if (_secureServer == null)
        {
            EndpointAddress endpointAddress;
            // Same four-way address choice as in GetServerProxy. In account mode with a custom
            // server it reuses the URL built in the constructor.
            if (_groupToken != null)
            {
                if (!string.IsNullOrWhiteSpace(_serverAddress ?? _groupToken.Server))
                {
                    endpointAddress = new EndpointAddress(new Uri(ServerUrlFactory.BuildCustomUrl(_serverAddress ?? _groupToken.Server, true)), this.BuildHeader());
                }
                else
                {
                    endpointAddress = new EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(_groupToken.Username, true)), this.BuildHeader());
                }
            }
            else
            {
                if (_useCustomServer)
                {
                    endpointAddress = new EndpointAddress(new Uri(_customServerUrl), this.BuildHeader());
                }
                else
                {
                    endpointAddress = new EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(_accountUsername, true)), this.BuildHeader());
                }
            }

            // Same quotas as the plain client: every byte and character limit is MaxMessageSize
            // and the XML nesting depth is capped at 32.
            var readerQuotas = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = MaxMessageSize,
                MaxArrayLength = MaxMessageSize,
                MaxBytesPerRead = MaxMessageSize,
                MaxNameTableCharCount = MaxMessageSize,
                MaxDepth = 32
            };
            // Transport security mode makes this binding use HTTPS. The proxy and size settings
            // below mirror the plain client's.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            if (_useSystemProxy)
            {
                binding.UseDefaultWebProxy = true;
                System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
            }
            else if (_customProxySettings != null)
            {
                binding.UseDefaultWebProxy = true;
                var webProxy = new System.Net.WebProxy(_customProxySettings.Server, _customProxySettings.Port);
                webProxy.Credentials = new System.Net.NetworkCredential(_customProxySettings.Username, _customProxySettings.Password);
                System.Net.WebRequest.DefaultWebProxy = webProxy;
            }
            else
            {
                binding.UseDefaultWebProxy = false;
                System.Net.WebRequest.DefaultWebProxy = null;
            }
            binding.MaxBufferSize = MaxMessageSize;
            binding.MaxReceivedMessageSize = MaxMessageSize;
            binding.ReaderQuotas = readerQuotas;
            // The client is created from the binding and address built here, not from
            // configuration, so these settings fully define its endpoint.
            _secureServer = new SecureServerClient(binding, endpointAddress);

            // Built once and shared by both inspector lists below, so the trace headers match in
            // token and account mode.
            var traceHandler = new TraceHeaderHandler(StringResolver.GetString(-3837055), StringResolver.GetString(-3836943));
            // In token mode the JWT inspector runs first, then message security, then tracing; in
            // account mode the JWT inspector is left out. ClientMessageSecurityInspector gets its
            // providers, agent token and symmetric key pair from SecurityInterface, which reads
            // RuntimeSettings.
            if (_groupToken != null)
            {
                EndpointBehavior.Add<ISecureServer>(_secureServer,
                    new EndpointBehavior(new IClientMessageInspector[]
                    {
                        new AuthenticationHeaderHandler(() => _groupToken.JWT),
                        new ClientMessageSecurityInspector(new SecurityInterface(), false),
                        traceHandler
                    }));
            }
            else
            {
                EndpointBehavior.Add<ISecureServer>(_secureServer,
                    new EndpointBehavior(new IClientMessageInspector[]
                    {
                        new ClientMessageSecurityInspector(new SecurityInterface(), false),
                        traceHandler
                    }));
            }
            // Same fifteen-second receive timeout as the plain client.
            _secureServer.Endpoint.Binding.ReceiveTimeout = new TimeSpan(0, 0, 15);
        }
        // As with the plain client, only a freshly built secure client is opened; later calls
        // return the cached one earlier.
        _secureServer.Open();
        return _secureServer;
    }

    /// <summary>
    /// Always uses the plain proxy, whatever _useSecureServer says. It sends the account
    /// credentials with the activation token and returns the server's Request array unchanged.
    /// </summary>
    internal Request[] RegisterOnline(String activationToken)
    {
        return GetServerProxy().RegisterOnline(_accountUsername, this.GetAccountPassword(), activationToken);
    }

    /// <summary>
    /// Also plain-only: it sends the collected computer information with the account credentials
    /// and returns the server's Request array.
    /// </summary>
    internal Request[] RegisterComputer(ComputerInformation computerInformation)
    {
        return GetServerProxy().RegisterComputer(_accountUsername, this.GetAccountPassword(), computerInformation);
    }

    /// <summary>
    /// The parameter named _computerIdentifier hides the field of the same name, so the caller's
    /// identifier is sent, not the stored one. On the secure route, a resync fault updates the sync
    /// state before it propagates. On the plain route, communication errors reach the caller
    /// directly.
    /// </summary>
    internal void SetComputerDetails(string _computerIdentifier, ComputerDetails computerDetails)
    {
        // The lambda captures these locals. They refer to the same objects as the parameters, so
        // both routes send identical data.
        var _identifier = _computerIdentifier;
        var _details = computerDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetComputerDetails(_accountUsername, this.GetAccountPassword(), _identifier, _details));
        }
        else
        {
            GetServerProxy().SetComputerDetails(_accountUsername, this.GetAccountPassword(), _computerIdentifier, computerDetails);
        }
    }

    /// <summary>
    /// Same two-route pattern as SetComputerDetails; here the plain branch also sends the local
    /// copies.
    /// </summary>
    internal void SetServices(string _computerIdentifier, InstalledServices installedServices)
    {
        var _identifier = _computerIdentifier;
        var _services = installedServices;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetServices(_accountUsername, this.GetAccountPassword(), _identifier, _services));
        }
        else
        {
            GetServerProxy().SetServices(_accountUsername, this.GetAccountPassword(), _identifier, _services);
        }
    }

    /// <summary>
    /// Differs from SetServices only in the server operation called; the payload type is the same
    /// InstalledServices.
    /// </summary>
    internal void SetAllServices(string _computerIdentifier, InstalledServices installedServices)
    {
        var _identifier = _computerIdentifier;
        var _services = installedServices;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAllServices(_accountUsername, this.GetAccountPassword(), _identifier, _services));
        }
        else
        {
            GetServerProxy().SetAllServices(_accountUsername, this.GetAccountPassword(), _computerIdentifier, installedServices);
        }
    }

    /// <summary>
    /// The data is passed through as given, with no null or empty check in this method; any
    /// validation happens on the server side of the call.
    /// </summary>
    internal void SetLoggedInUsers(string _computerIdentifier, LoggedInUsers loggedInUsers)
    {
        var _identifier = _computerIdentifier;
        var _users = loggedInUsers;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetLoggedInUsers(_accountUsername, this.GetAccountPassword(), _identifier, _users));
        }
        else
        {
            GetServerProxy().SetLoggedInUsers(_accountUsername, this.GetAccountPassword(), _computerIdentifier, loggedInUsers);
        }
    }

    /// <summary>
    /// Both proxies receive the V2 operation, even though this wrapper's name has no version
    /// suffix.
    /// </summary>
    internal void RegisterNetworkInterfaces(string computerIdentifier, NetworkInterfacesData networkInterfaces)
    {
        var identifier = computerIdentifier;
        var interfaces = networkInterfaces;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.RegisterNetworkInterfacesV2(_accountUsername, this.GetAccountPassword(), identifier, interfaces));
        }
        else
        {
            GetServerProxy().RegisterNetworkInterfacesV2(_accountUsername, this.GetAccountPassword(), identifier, interfaces);
        }
    }

    /// <summary>
    /// Neither route returns anything, so success is signalled only by the absence of an exception.
    /// </summary>
    internal void SetNetworkStatuses(string computerIdentifier, NetworkStatuses networkStatuses)
    {
        var identifier = computerIdentifier;
        var statuses = networkStatuses;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetNetworkStatuses(_accountUsername, this.GetAccountPassword(), identifier, statuses));
        }
        else
        {
            GetServerProxy().SetNetworkStatuses(_accountUsername, this.GetAccountPassword(), identifier, statuses);
        }
    }

    /// <summary>
    /// _tasks is just a second name for the tasks argument; the secure lambda and the plain call
    /// both use it.
    /// </summary>
    internal void SetTasks(string computerIdentifier, Tasks tasks)
    {
        var identifier = computerIdentifier;
        var _tasks = tasks;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetTasks(_accountUsername, this.GetAccountPassword(), identifier, _tasks));
        }
        else
        {
            GetServerProxy().SetTasks(_accountUsername, this.GetAccountPassword(), identifier, _tasks);
        }
    }

    /// <summary>
    /// In account mode the username and password travel with every call. In token mode both are
    /// null and the plain proxy's JWT header carries identity.
    /// </summary>
    internal void SetProcesses(string computerIdentifier, RunningProcesses runningProcesses)
    {
        var identifier = computerIdentifier;
        var processes = runningProcesses;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetProcesses(_accountUsername, this.GetAccountPassword(), identifier, processes));
        }
        else
        {
            GetServerProxy().SetProcesses(_accountUsername, this.GetAccountPassword(), identifier, processes);
        }
    }

    /// <summary>
    /// The server operation is named SetHardDrives; this wrapper keeps the HardDisks name while
    /// sending HardDrives data.
    /// </summary>
    internal void SetHardDisks(string computerIdentifier, HardDrives hardDrives)
    {
        var identifier = computerIdentifier;
        var drives = hardDrives;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetHardDrives(_accountUsername, this.GetAccountPassword(), identifier, drives));
        }
        else
        {
            GetServerProxy().SetHardDrives(_accountUsername, this.GetAccountPassword(), identifier, drives);
        }
    }

    /// <summary>
    /// The first report call on an instance builds and opens whichever proxy this route needs;
    /// later calls reuse it.
    /// </summary>
    internal void SetTerminalState(string computerIdentifier, TerminalState terminalState)
    {
        var identifier = computerIdentifier;
        var state = terminalState;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetTerminalState(_accountUsername, this.GetAccountPassword(), identifier, state));
        }
        else
        {
            GetServerProxy().SetTerminalState(_accountUsername, this.GetAccountPassword(), identifier, state);
        }
    }

    /// <summary>
    /// Same routing as SetTerminalState, sent to the separate PowerShell state operation.
    /// </summary>
    internal void SetPowerShellState(string computerIdentifier, PowerShellState powerShellState)
    {
        var identifier = computerIdentifier;
        var state = powerShellState;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPowerShellState(_accountUsername, this.GetAccountPassword(), identifier, state));
        }
        else
        {
            GetServerProxy().SetPowerShellState(_accountUsername, this.GetAccountPassword(), identifier, state);
        }
    }

    /// <summary>
    /// On the secure route the payload passes through the message security inspector before it is
    /// sent.
    /// </summary>
    internal void SetHardwareInfo(string computerIdentifier, HardwareInfo hardwareInfo)
    {
        var identifier = computerIdentifier;
        var info = hardwareInfo;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetHardwareInfo(_accountUsername, this.GetAccountPassword(), identifier, info));
        }
        else
        {
            GetServerProxy().SetHardwareInfo(_accountUsername, this.GetAccountPassword(), identifier, info);
        }
    }

    /// <summary>
    /// Maps to the SetHardwareHistory operation on both proxies.
    /// </summary>
    internal void SetHardwareHistories(string computerIdentifier, HardwareHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetHardwareHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetHardwareHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    /// <summary>
    /// The plain branch passes the original arguments while the secure branch passes the captured
    /// copies; both point at the same objects.
    /// </summary>
    internal void SetEventLogSources(string computerIdentifier, EventLogSources eventLogSources)
    {
        var identifier = computerIdentifier;
        var sources = eventLogSources;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetEventLogSources(_accountUsername, this.GetAccountPassword(), identifier, sources));
        }
        else
        {
            GetServerProxy().SetEventLogSources(_accountUsername, this.GetAccountPassword(), computerIdentifier, eventLogSources);
        }
    }

    /// <summary>
    /// Differs from SetEventLogSources only by the server operation it calls; both take an
    /// EventLogSources payload.
    /// </summary>
    internal void SetAllEventLogSources(string computerIdentifier, EventLogSources eventLogSources)
    {
        var identifier = computerIdentifier;
        var sources = eventLogSources;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAllEventLogSources(_accountUsername, this.GetAccountPassword(), identifier, sources));
        }
        else
        {
            GetServerProxy().SetAllEventLogSources(_accountUsername, this.GetAccountPassword(), computerIdentifier, eventLogSources);
        }
    }

    /// <summary>
    /// Sends two identifiers, computerId and computerIdentifier, plus provider, lastId and items.
    /// All are forwarded unchanged and in the same order to whichever proxy is chosen.
    /// </summary>
    internal void SetEventLogItems(String computerId, string computerIdentifier, string eventLogProvider, int lastId, EventLogItem[] eventLogItems)
    {
        var _computerId = computerId;
        var identifier = computerIdentifier;
        var provider = eventLogProvider;
        var id = lastId;
        var items = eventLogItems;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetEventLogItems(_accountUsername, this.GetAccountPassword(), _computerId, identifier, provider, id, items));
        }
        else
        {
            GetServerProxy().SetEventLogItems(_accountUsername, this.GetAccountPassword(), _computerId, identifier, eventLogProvider, lastId, eventLogItems);
        }
    }

    /// <summary>
    /// The batch flags isLast, isLastInBatch and doCleanup are forwarded unchanged. This class does
    /// not interpret them, so splitting and ordering batches is up to the caller.
    /// </summary>
    internal void SetEventLogItemsByType(string computerIdentifier, string eventLogProvider, string eventLogType, int lastId, bool isLast, bool isLastInBatch, bool doCleanup, EventLogItem[] eventLogItems)
    {
        var identifier = computerIdentifier;
        var provider = eventLogProvider;
        var type = eventLogType;
        var id = lastId;
        var last = isLast;
        var lastInBatch = isLastInBatch;
        var cleanup = doCleanup;
        var items = eventLogItems;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetEventLogItemsByType(_accountUsername, this.GetAccountPassword(), identifier, provider, type, id, last, lastInBatch, cleanup, items));
        }
        else
        {
            GetServerProxy().SetEventLogItemsByType(_accountUsername, this.GetAccountPassword(), identifier, provider, type, id, isLast, isLastInBatch, doCleanup, eventLogItems);
        }
    }

    /// <summary>
    /// One event is picked out by provider, type and numeric ID; this method only forwards those
    /// keys with the details object.
    /// </summary>
    internal void SetEventLogItemDetails(string _computerIdentifier, string eventLogProvider, string eventLogType, int eventLogID, EventLogItemDetails eventLogItemDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var provider = eventLogProvider;
        var type = eventLogType;
        var eventId = eventLogID;
        var details = eventLogItemDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetEventLogItemDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, provider, type, eventId, details));
        }
        else
        {
            GetServerProxy().SetEventLogItemDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, eventLogProvider, eventLogType, eventLogID, eventLogItemDetails);
        }
    }

    /// <summary>
    /// History payloads are sent as single objects. Whether they fit under the binding limits
    /// depends on the caller's sizing, not on this method.
    /// </summary>
    internal void SetCPUHistory(string computerIdentifier, CPUHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetCPUHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetCPUHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    internal void SetMemoryHistory(string computerIdentifier, MemoryHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetMemoryHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetMemoryHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    internal void SetNetworkHistory(string computerIdentifier, NetworkHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetNetworkHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetNetworkHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    /// <summary>
    /// Public batch form that sends an array of histories in one call; SetPingHistory below sends a
    /// single one.
    /// </summary>
    public void SetPingHistories(string computerIdentifier, PingHistory[] histories)
    {
        var identifier = computerIdentifier;
        var items = histories;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPingHistories(_accountUsername, this.GetAccountPassword(), identifier, items));
        }
        else
        {
            GetServerProxy().SetPingHistories(_accountUsername, this.GetAccountPassword(), identifier, items);
        }
    }

    /// <summary>
    /// Single-history counterpart of SetPingHistories, reaching a different server operation.
    /// </summary>
    public void SetPingHistory(string computerIdentifier, PingHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPingHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetPingHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    /// <summary>
    /// Public; the parameter hides the field of the same name, so the caller's identifier is what
    /// gets sent.
    /// </summary>
    public void SetPortStatuses(string _computerIdentifier, PortStatuses history)
    {
        var identifier = _computerIdentifier;
        var _history = history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPortStatuses(_accountUsername, this.GetAccountPassword(), identifier, _history));
        }
        else
        {
            GetServerProxy().SetPortStatuses(_accountUsername, this.GetAccountPassword(), identifier, _history);
        }
    }

    /// <summary>
    /// Plain proxy only and without a computer identifier: just the error type goes with the
    /// account credentials.
    /// </summary>
    internal void ReportErrors(ErrorType type)
    {
        GetServerProxy().ReportErrors(_accountUsername, this.GetAccountPassword(), type);
    }

    /// <summary>
    /// Underscore-prefixed parameter, copied into an unprefixed local for the lambda; the plain
    /// branch sends the original details argument.
    /// </summary>
    internal void SetIISDetails(string _computerIdentifier, IISDetails iisDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var details = iisDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetIISDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, details));
        }
        else
        {
            GetServerProxy().SetIISDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, iisDetails);
        }
    }

    internal void SetIISWebSites(string _computerIdentifier, IISWebSites iisWebSites)
    {
        var computerIdentifier = _computerIdentifier;
        var webSites = iisWebSites;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetIISWebSites(_accountUsername, this.GetAccountPassword(), computerIdentifier, webSites));
        }
        else
        {
            GetServerProxy().SetIISWebSites(_accountUsername, this.GetAccountPassword(), computerIdentifier, iisWebSites);
        }
    }

    internal void SetIISApplicationPools(string _computerIdentifier, IISApplicationPools iisApplicationPools)
    {
        var computerIdentifier = _computerIdentifier;
        var applicationPools = iisApplicationPools;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetIISApplicationPools(_accountUsername, this.GetAccountPassword(), computerIdentifier, applicationPools));
        }
        else
        {
            GetServerProxy().SetIISApplicationPools(_accountUsername, this.GetAccountPassword(), computerIdentifier, iisApplicationPools);
        }
    }

    /// <summary>
    /// The plain branch sends the copied identifier but the original adDetails argument; each
    /// equals its copy.
    /// </summary>
    internal void SetADDetails(string _computerIdentifier, ADDetails adDetails)
    {
        var _computerId = _computerIdentifier;
        var details = adDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADDetails(_accountUsername, this.GetAccountPassword(), _computerId, details));
        }
        else
        {
            GetServerProxy().SetADDetails(_accountUsername, this.GetAccountPassword(), _computerId, adDetails);
        }
    }

    /// <summary>
    /// Unlike neighbouring methods, both routes here send the local copies.
    /// </summary>
    internal void SetADUser(string computerIdentifier, ADUser adUser)
    {
        var identifier = computerIdentifier;
        var user = adUser;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADUser(_accountUsername, this.GetAccountPassword(), identifier, user));
        }
        else
        {
            GetServerProxy().SetADUser(_accountUsername, this.GetAccountPassword(), identifier, user);
        }
    }

    internal void SetADUserGroups(string _computerIdentifier, ADUserGroups adUserGroups)
    {
        var computerIdentifier = _computerIdentifier;
        var userGroups = adUserGroups;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADUserGroups(_accountUsername, this.GetAccountPassword(), computerIdentifier, userGroups));
        }
        else
        {
            GetServerProxy().SetADUserGroups(_accountUsername, this.GetAccountPassword(), computerIdentifier, adUserGroups);
        }
    }

    internal void SetADUserSearchResult(string _computerIdentifier, ADUserSearchResult adUserSearchResult)
    {
        var computerIdentifier = _computerIdentifier;
        var searchResult = adUserSearchResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADUserSearchResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, searchResult));
        }
        else
        {
            GetServerProxy().SetADUserSearchResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, adUserSearchResult);
        }
    }

    /// <summary>
    /// Any exception other than a resync fault, such as a timeout or an endpoint error, reaches the
    /// caller unchanged from either route.
    /// </summary>
    internal void SetADLockedUsers(string computerIdentifier, ADLockedUsers adLockedUsers)
    {
        var identifier = computerIdentifier;
        var lockedUsers = adLockedUsers;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADLockedUsers(_accountUsername, this.GetAccountPassword(), identifier, lockedUsers));
        }
        else
        {
            GetServerProxy().SetADLockedUsers(_accountUsername, this.GetAccountPassword(), identifier, lockedUsers);
        }
    }

    internal void SetADGroup(string computerIdentifier, ADGroup _group)
    {
        var identifier = computerIdentifier;
        var group = _group;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADGroup(_accountUsername, this.GetAccountPassword(), identifier, group));
        }
        else
        {
            GetServerProxy().SetADGroup(_accountUsername, this.GetAccountPassword(), identifier, group);
        }
    }

    internal void SetADGroupSearchResult(string computerIdentifier, ADGroupSearchResult adGroupSearchResult)
    {
        var identifier = computerIdentifier;
        var searchResult = adGroupSearchResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetADGroupSearchResult(_accountUsername, this.GetAccountPassword(), identifier, searchResult));
        }
        else
        {
            GetServerProxy().SetADGroupSearchResult(_accountUsername, this.GetAccountPassword(), identifier, adGroupSearchResult);
        }
    }

    /// <summary>
    /// Serializes the configuration with PCConfiguration.ConfigurationToXml on every path. When
    /// proxy settings or the settings protection password are included, it uses the WithParameters
    /// operation and states which are included and whether only the active configuration changed.
    /// Example: proxy true, password false, changed true gives ActiveConfigurationOnly true,
    /// IncludeAgentProxySettings true, IncludeAgentSettingsProtectionPassword false.
    /// </summary>
    internal void SetPCConfiguration(string computerIdentifier, PCConfiguration configuration, bool configurationChanged)
    {
        var identifier = computerIdentifier;
        var config = configuration;
        var configChanged = configurationChanged;
        if (_useSecureServer)
        {
            // The secure lambda repeats the same two-way choice, so both routes call the same kind
            // of operation for a given configuration.
            ProcessMessageSecurityFailure(s =>
            {
                if (config.IncludeProxySettings || config.IncludeAgentSettingsProtectionPassword)
                {
                    s.SetPCConfigurationXmlWithParameters(_accountUsername, this.GetAccountPassword(), identifier, PCConfiguration.ConfigurationToXml(config), new PCConfigurationXmlParameters
                    {
                        ActiveConfigurationOnly = configChanged,
                        IncludeAgentProxySettings = config.IncludeProxySettings,
                        IncludeAgentSettingsProtectionPassword = config.IncludeAgentSettingsProtectionPassword
                    });
                }
                else
                {
                    s.SetPCConfigurationXml(_accountUsername, this.GetAccountPassword(), identifier, PCConfiguration.ConfigurationToXml(config));
                }
            });
        }
        //  If xml constains proxy password or agent setting password (revert action password) use SetPCConfigurationXmlWithParameters
        else if (config.IncludeProxySettings || config.IncludeAgentSettingsProtectionPassword)
        {
            // configurationChanged is only sent here; the plain XML operation below carries no
            // flag for it.
            GetServerProxy().SetPCConfigurationXmlWithParameters(_accountUsername, this.GetAccountPassword(), identifier, PCConfiguration.ConfigurationToXml(config), new PCConfigurationXmlParameters
            {
                ActiveConfigurationOnly = configChanged,
                IncludeAgentProxySettings = config.IncludeProxySettings,
                IncludeAgentSettingsProtectionPassword = config.IncludeAgentSettingsProtectionPassword
            });
        }
        else
        {
            GetServerProxy().SetPCConfigurationXml(_accountUsername, this.GetAccountPassword(), identifier, PCConfiguration.ConfigurationToXml(config));
        }
    }

    /// <summary>
    /// Folder listings are reported under the caller's identifier, which the parameter name makes
    /// hide the field.
    /// </summary>
    internal void SetFolderContent(string _computerIdentifier, FolderContent folderContent)
    {
        var computerIdentifier = _computerIdentifier;
        var _folderContent = folderContent;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetFolderContent(_accountUsername, this.GetAccountPassword(), computerIdentifier, _folderContent));
        }
        else
        {
            GetServerProxy().SetFolderContent(_accountUsername, this.GetAccountPassword(), computerIdentifier, folderContent);
        }
    }

    /// <summary>
    /// Same pattern as SetFolderContent, but for the contents of a single file.
    /// </summary>
    internal void SetFileContent(string _computerIdentifier, FileContent fileContent)
    {
        var computerIdentifier = _computerIdentifier;
        var _fileContent = fileContent;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetFileContent(_accountUsername, this.GetAccountPassword(), computerIdentifier, _fileContent));
        }
        else
        {
            GetServerProxy().SetFileContent(_accountUsername, this.GetAccountPassword(), computerIdentifier, fileContent);
        }
    }

    /// <summary>
    /// A diagnostics package is sent as FileContent together with the script name. All three
    /// parameters are underscore-prefixed and copied into unprefixed locals for the lambda.
    /// </summary>
    internal void SendDiagnosticLogsPackage(String _computerIdentifier, String _scriptName, FileContent _fileContent)
    {
        var computerIdentifier = _computerIdentifier;
        var scriptName = _scriptName;
        var fileContent = _fileContent;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SendDiagnosticLogsPackage(_accountUsername, this.GetAccountPassword(), computerIdentifier, scriptName, fileContent));
        }
        else
        {
            GetServerProxy().SendDiagnosticLogsPackage(_accountUsername, this.GetAccountPassword(), computerIdentifier, scriptName, fileContent);
        }
    }

    /// <summary>
    /// Each call sends one FileTail object; how much of the file it holds is decided by whoever
    /// builds it.
    /// </summary>
    internal void SetFileTail(string computerIdentifier, FileTail _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetFileTail(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetFileTail(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    /// <summary>
    /// The plain branch sends wuStatus directly; the secure branch sends its copy, the same object.
    /// </summary>
    internal void SetWUUpdatesStatus(string computerIdentifier, WUStatus wuStatus)
    {
        var identifier = computerIdentifier;
        var status = wuStatus;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWUUpdatesStatus(_accountUsername, this.GetAccountPassword(), identifier, status));
        }
        else
        {
            GetServerProxy().SetWUUpdatesStatus(_accountUsername, this.GetAccountPassword(), identifier, wuStatus);
        }
    }

    /// <summary>
    /// Available and installed updates travel together in one call as two separate arrays.
    /// </summary>
    internal void SaveWindowsUpdates(string computerIdentifier, AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates)
    {
        var identifier = computerIdentifier;
        var available = availableUpdates;
        var updates = installedUpdates;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SaveWindowsUpdates(_accountUsername, this.GetAccountPassword(), identifier, available, updates));
        }
        else
        {
            GetServerProxy().SaveWindowsUpdates(_accountUsername, this.GetAccountPassword(), computerIdentifier, availableUpdates, installedUpdates);
        }
    }

    /// <summary>
    /// The mail-server reports from here down to SetExchangeSendConnector all follow this identical
    /// pattern: copy, choose route, forward with account credentials.
    /// </summary>
    internal void SetExchangeServers(string _computerIdentifier, ExchangeServers exchangeServers)
    {
        var computerIdentifier = _computerIdentifier;
        var _exchangeServers = exchangeServers;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeServers(_accountUsername, this.GetAccountPassword(), computerIdentifier, _exchangeServers));
        }
        else
        {
            GetServerProxy().SetExchangeServers(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeServers);
        }
    }

    /// <summary>
    /// The search result object is sent whole; paging or filtering is not done in this class.
    /// </summary>
    internal void SetExchangeMailboxes(string computerIdentifier, ExchangeMailboxesSearchResult exchangeMailboxes)
    {
        var identifier = computerIdentifier;
        var _exchangeMailboxes = exchangeMailboxes;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeMailboxes(_accountUsername, this.GetAccountPassword(), identifier, _exchangeMailboxes));
        }
        else
        {
            GetServerProxy().SetExchangeMailboxes(_accountUsername, this.GetAccountPassword(), identifier, exchangeMailboxes);
        }
    }

    internal void SetExchangeMailbox(string computerIdentifier, ExchangeMailbox exchangeMailbox)
    {
        var identifier = computerIdentifier;
        var _exchangeMailbox = exchangeMailbox;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeMailbox(_accountUsername, this.GetAccountPassword(), identifier, _exchangeMailbox));
        }
        else
        {
            GetServerProxy().SetExchangeMailbox(_accountUsername, this.GetAccountPassword(), identifier, _exchangeMailbox);
        }
    }

    internal void SetExchangeMailboxStatistics(string _computerIdentifier, ExchangeMailboxStatistics exchangeMailboxStatistics)
    {
        var computerIdentifier = _computerIdentifier;
        var mailboxStatistics = exchangeMailboxStatistics;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeMailboxStatistics(_accountUsername, this.GetAccountPassword(), computerIdentifier, mailboxStatistics));
        }
        else
        {
            GetServerProxy().SetExchangeMailboxStatistics(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeMailboxStatistics);
        }
    }


    /// <summary>
    /// The secure branch sends the copy and the plain branch sends the original argument; both are
    /// the same object.
    /// </summary>
    internal void SetExchangeMailboxMAPIConnectivity(string _computerIdentifier, ExchangeMailboxMAPIConnectivity mapiConnectivity)
    {
        var computerIdentifier = _computerIdentifier;
        var _mapiConnectivity = mapiConnectivity;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeMailboxMAPIConnectivity(_accountUsername, this.GetAccountPassword(), computerIdentifier, _mapiConnectivity));
        }
        else
        {
            GetServerProxy().SetExchangeMailboxMAPIConnectivity(_accountUsername, this.GetAccountPassword(), computerIdentifier, mapiConnectivity);
        }
    }

    /// <summary>
    /// Both routes send the copied queues object here.
    /// </summary>
    internal void SetExchangeActiveQueues(string computerIdentifier, ExchangeQueues exchangeQueues)
    {
        var identifier = computerIdentifier;
        var queues = exchangeQueues;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeActiveQueues(_accountUsername, this.GetAccountPassword(), identifier, queues));
        }
        else
        {
            GetServerProxy().SetExchangeActiveQueues(_accountUsername, this.GetAccountPassword(), identifier, queues);
        }
    }

    internal void SetExchangeQueue(string _computerIdentifier, ExchangeQueue exchangeQueue)
    {
        var computerIdentifier = _computerIdentifier;
        var _exchangeQueue = exchangeQueue;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeQueue(_accountUsername, this.GetAccountPassword(), computerIdentifier, _exchangeQueue));
        }
        else
        {
            GetServerProxy().SetExchangeQueue(_accountUsername, this.GetAccountPassword(), computerIdentifier, _exchangeQueue);
        }
    }

    internal void SetExchangeServerHealth(string computerIdentifier, ExchangeServerHealth exchangeServerHealth)
    {
        var identifier = computerIdentifier;
        var health = exchangeServerHealth;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeServerHealth(_accountUsername, this.GetAccountPassword(), identifier, health));
        }
        else
        {
            GetServerProxy().SetExchangeServerHealth(_accountUsername, this.GetAccountPassword(), identifier, health);
        }
    }

    internal void SetExchangeMailboxProtocols(string computerIdentifier, ExchangeMailboxProtocols protocols)
    {
        var identifier = computerIdentifier;
        var _protocols = protocols;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeMailboxProtocols(_accountUsername, this.GetAccountPassword(), identifier, _protocols));
        }
        else
        {
            GetServerProxy().SetExchangeMailboxProtocols(_accountUsername, this.GetAccountPassword(), identifier, _protocols);
        }
    }

    /// <summary>
    /// The plain branch forwards the original parameters rather than the locals, with the same
    /// effect.
    /// </summary>
    internal void SetExchangeDatabases(string computerIdentifier, ExchangeDatabases exchangeDatabases)
    {
        var identifier = computerIdentifier;
        var databases = exchangeDatabases;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeDatabases(_accountUsername, this.GetAccountPassword(), identifier, databases));
        }
        else
        {
            GetServerProxy().SetExchangeDatabases(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeDatabases);
        }
    }

    internal void SetExchangeDatabase(string _computerIdentifier, ExchangeDatabase exchangeDatabase)
    {
        var computerIdentifier = _computerIdentifier;
        var _exchangeDatabase = exchangeDatabase;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeDatabase(_accountUsername, this.GetAccountPassword(), computerIdentifier, _exchangeDatabase));
        }
        else
        {
            GetServerProxy().SetExchangeDatabase(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeDatabase);
        }
    }

    /// <summary>
    /// Test results are forwarded unchanged; this class never inspects their content.
    /// </summary>
    internal void SetExchangeReplicationHealthTestResults(string _computerIdentifier, ExchangeReplicationTestResults exchangeReplicationTestResults)
    {
        var computerIdentifier = _computerIdentifier;
        var testResults = exchangeReplicationTestResults;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeReplicationHealthTestResults(_accountUsername, this.GetAccountPassword(), computerIdentifier, testResults));
        }
        else
        {
            GetServerProxy().SetExchangeReplicationHealthTestResults(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeReplicationTestResults);
        }
    }

    /// <summary>
    /// Parameter and local names are swapped compared with most wrappers: the underscore marks the
    /// argument, and the plain call sends it.
    /// </summary>
    internal void SetExchangeServerTransportLimits(string computerIdentifier, ExchangeServerTransportLimits _transportLimits)
    {
        var identifier = computerIdentifier;
        var transportLimits = _transportLimits;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeServerTransportLimits(_accountUsername, this.GetAccountPassword(), identifier, transportLimits));
        }
        else
        {
            GetServerProxy().SetExchangeServerTransportLimits(_accountUsername, this.GetAccountPassword(), identifier, _transportLimits);
        }
    }

    /// <summary>
    /// Connector list and single connector (below) reach separate server operations.
    /// </summary>
    internal void SetExchangeReceiveConnectors(string computerIdentifier, ExchangeReceiveConnectors connectors)
    {
        var identifier = computerIdentifier;
        var _connectors = connectors;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeReceiveConnectors(_accountUsername, this.GetAccountPassword(), identifier, _connectors));
        }
        else
        {
            GetServerProxy().SetExchangeReceiveConnectors(_accountUsername, this.GetAccountPassword(), identifier, connectors);
        }
    }

    internal void SetExchangeReceiveConnector(string computerIdentifier, ExchangeReceiveConnector connector)
    {
        var identifier = computerIdentifier;
        var _connector = connector;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeReceiveConnector(_accountUsername, this.GetAccountPassword(), identifier, _connector));
        }
        else
        {
            GetServerProxy().SetExchangeReceiveConnector(_accountUsername, this.GetAccountPassword(), identifier, connector);
        }
    }

    /// <summary>
    /// Same two-route wrapper; the underscore-prefixed parameter hides the field.
    /// </summary>
    internal void SetExchangeSendConnectors(string _computerIdentifier, ExchangeSendConnectors exchangeSendConnectors)
    {
        var computerIdentifier = _computerIdentifier;
        var _exchangeSendConnectors = exchangeSendConnectors;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeSendConnectors(_accountUsername, this.GetAccountPassword(), computerIdentifier, _exchangeSendConnectors));
        }
        else
        {
            GetServerProxy().SetExchangeSendConnectors(_accountUsername, this.GetAccountPassword(), computerIdentifier, exchangeSendConnectors);
        }
    }

    internal void SetExchangeSendConnector(string computerIdentifier, ExchangeSendConnector exchangeSendConnector)
    {
        var identifier = computerIdentifier;
        var sendConnector = exchangeSendConnector;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetExchangeSendConnector(_accountUsername, this.GetAccountPassword(), identifier, sendConnector));
        }
        else
        {
            GetServerProxy().SetExchangeSendConnector(_accountUsername, this.GetAccountPassword(), identifier, exchangeSendConnector);
        }
    }

    /// <summary>
    /// Converts the SecureString to a managed string on every call. Returns null in token mode,
    /// where no password was given, and after Dispose has cleared the field; in those cases the
    /// server calls receive a null password.
    /// </summary>
    internal string GetAccountPassword()
    {
        if (_secureAccountPassword == null)
        {
            return null;
        }
        // The array length comes from the SecureString's Length, so the returned string has
        // exactly that many characters.
        char[] array = new char[_secureAccountPassword.Length];
        var str = System.IntPtr.Zero;
        try
        {
            // The password is copied into an unmanaged Unicode buffer and from there into the char
            // array, since a SecureString exposes its text only through Marshal.
            str = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(_secureAccountPassword);
            array = new char[_secureAccountPassword.Length];
            System.Runtime.InteropServices.Marshal.Copy(str, array, 0, _secureAccountPassword.Length);
        }
        finally
        {
            // The unmanaged copy is zeroed and freed in finally, even when the character copy
            // throws.
            if (str != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(str);
            }
        }
        return new string(array).ToString();
    }

    /// <summary>
    /// Category list reports start the performance counter group; the narrower instance and counter
    /// reports follow.
    /// </summary>
    internal void SetAllPerformanceCounterCategories(string computerIdentifier, PerformanceCounterCategories categories)
    {
        var identifier = computerIdentifier;
        var counterCategories = categories;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAllPerformanceCounterCategories(_accountUsername, this.GetAccountPassword(), identifier, counterCategories));
        }
        else
        {
            GetServerProxy().SetAllPerformanceCounterCategories(_accountUsername, this.GetAccountPassword(), identifier, counterCategories);
        }
    }

    /// <summary>
    /// Adds a category name between the identifier and the payload; all three values are forwarded
    /// unchanged.
    /// </summary>
    internal void SetPerformanceCounterInstances(string _computerIdentifier, string categoryName, PerformanceCounterInstances performanceCounterInstances)
    {
        var computerIdentifier = _computerIdentifier;
        var _categoryName = categoryName;
        var counterInstances = performanceCounterInstances;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPerformanceCounterInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, _categoryName, counterInstances));
        }
        else
        {
            GetServerProxy().SetPerformanceCounterInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, categoryName, performanceCounterInstances);
        }
    }

    /// <summary>
    /// Category name and counter instance both travel with the counters, so the server receives the
    /// whole key with each report.
    /// </summary>
    internal void SetPerformanceCounters(string computerIdentifier, string categoryName, string counterInstance, RalleZa.Types.PerformanceCounters.PerformanceCounters performanceCounters)
    {
        var identifier = computerIdentifier;
        var _categoryName = categoryName;
        var instance = counterInstance;
        var counters = performanceCounters;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPerformanceCounters(_accountUsername, this.GetAccountPassword(), identifier, _categoryName, instance, counters));
        }
        else
        {
            GetServerProxy().SetPerformanceCounters(_accountUsername, this.GetAccountPassword(), identifier, _categoryName, instance, counters);
        }
    }

    /// <summary>
    /// Takes CounterCategories, a different type from the PerformanceCounterCategories used by
    /// SetAllPerformanceCounterCategories.
    /// </summary>
    internal void SetPerformanceCounterCategories(string computerIdentifier, CounterCategories categories)
    {
        var identifier = computerIdentifier;
        var counterCategories = categories;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPerformanceCounterCategories(_accountUsername, this.GetAccountPassword(), identifier, counterCategories));
        }
        else
        {
            GetServerProxy().SetPerformanceCounterCategories(_accountUsername, this.GetAccountPassword(), identifier, counterCategories);
        }
    }

    internal void SetPerformanceCounterCategory(string computerIdentifier, CounterCategory counterCategory)
    {
        var identifier = computerIdentifier;
        var category = counterCategory;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPerformanceCounterCategory(_accountUsername, this.GetAccountPassword(), identifier, category));
        }
        else
        {
            GetServerProxy().SetPerformanceCounterCategory(_accountUsername, this.GetAccountPassword(), identifier, category);
        }
    }

    /// <summary>
    /// Counter history follows the same route choice as the other history reports.
    /// </summary>
    internal void SetPerformanceCounterHistory(string computerIdentifier, CounterHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPerformanceCounterHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetPerformanceCounterHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    /// <summary>
    /// Both routes send the local copy _applications.
    /// </summary>
    internal void SetInstalledApplications(string computerIdentifier, InstalledApplications applications)
    {
        var identifier = computerIdentifier;
        var _applications = applications;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetInstalledApplications(_accountUsername, this.GetAccountPassword(), identifier, _applications));
        }
        else
        {
            GetServerProxy().SetInstalledApplications(_accountUsername, this.GetAccountPassword(), identifier, _applications);
        }
    }

    internal void SetInstalledApplicationDetails(string computerIdentifier, InstalledApplicationDetails _details)
    {
        var identifier = computerIdentifier;
        var details = _details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetInstalledApplicationDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetInstalledApplicationDetails(_accountUsername, this.GetAccountPassword(), identifier, details);
        }
    }

    /// <summary>
    /// The parameter hides the field, and the plain branch sends the original virtualServer
    /// argument.
    /// </summary>
    internal void SetVirtualServer(string _computerIdentifier, VirtualServer virtualServer)
    {
        var computerIdentifier = _computerIdentifier;
        var server = virtualServer;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVirtualServer(_accountUsername, this.GetAccountPassword(), computerIdentifier, server));
        }
        else
        {
            GetServerProxy().SetVirtualServer(_accountUsername, this.GetAccountPassword(), computerIdentifier, virtualServer);
        }
    }

    /// <summary>
    /// Sends a general DataPacketDto under the identifier; this method does not inspect the packet.
    /// </summary>
    internal void SendAgentData(string computerIdentifier, DataPacketDto packet)
    {
        var identifier = computerIdentifier;
        var data = packet;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SendAgentData(_accountUsername, this.GetAccountPassword(), identifier, data));
        }
        else
        {
            GetServerProxy().SendAgentData(_accountUsername, this.GetAccountPassword(), identifier, data);
        }
    }

    /// <summary>
    /// Virtual machine details go straight through with no transformation.
    /// </summary>
    internal void SetVirtualMachineDetails(string computerIdentifier, VirtualMachineDetails virtualMachineDetails)
    {
        var identifier = computerIdentifier;
        var vmDetails = virtualMachineDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVirtualMachineDetails(_accountUsername, this.GetAccountPassword(), identifier, vmDetails));
        }
        else
        {
            GetServerProxy().SetVirtualMachineDetails(_accountUsername, this.GetAccountPassword(), identifier, virtualMachineDetails);
        }
    }

    /// <summary>
    /// The replication statuses are forwarded as one object.
    /// </summary>
    internal void SetVirtualMachineReplicationStatuses(string computerIdentifier, VirtualMachineReplicationStatuses statuses)
    {
        var identifier = computerIdentifier;
        var replicationStatuses = statuses;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVirtualMachineReplicationStatuses(_accountUsername, this.GetAccountPassword(), identifier, replicationStatuses));
        }
        else
        {
            GetServerProxy().SetVirtualMachineReplicationStatuses(_accountUsername, this.GetAccountPassword(), identifier, statuses);
        }
    }

    /// <summary>
    /// Both routes send the local copy printers.
    /// </summary>
    internal void SetPrinters(string computerIdentifier, Printers _printers)
    {
        var identifier = computerIdentifier;
        var printers = _printers;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPrinters(_accountUsername, this.GetAccountPassword(), identifier, printers));
        }
        else
        {
            GetServerProxy().SetPrinters(_accountUsername, this.GetAccountPassword(), identifier, printers);
        }
    }

    internal void SetPrinterDetails(string _computerIdentifier, PrinterDetails printerDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var _printerDetails = printerDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPrinterDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, _printerDetails));
        }
        else
        {
            GetServerProxy().SetPrinterDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, printerDetails);
        }
    }

    /// <summary>
    /// The plain branch sends the _screens argument and the secure branch sends its copy; they are
    /// the same object.
    /// </summary>
    internal void SetScreens(string computerIdentifier, Screens _screens)
    {
        var identifier = computerIdentifier;
        var screens = _screens;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetScreens(_accountUsername, this.GetAccountPassword(), identifier, screens));
        }
        else
        {
            GetServerProxy().SetScreens(_accountUsername, this.GetAccountPassword(), identifier, _screens);
        }
    }

    internal void SetScreenDetails(string _computerIdentifier, ScreenDetails screenDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var details = screenDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetScreenDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, details));
        }
        else
        {
            GetServerProxy().SetScreenDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, screenDetails);
        }
    }

    /// <summary>
    /// The local is named webcamDetails1 because webcamDetails is already the parameter; the secure
    /// lambda captures the local.
    /// </summary>
    internal void SetWebcamDetails(string _computerIdentifier, WebcamDetails webcamDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var webcamDetails1 = webcamDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWebcamDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, webcamDetails1));
        }
        else
        {
            GetServerProxy().SetWebcamDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, webcamDetails);
        }
    }

    /// <summary>
    /// The virtualization reports from here to SetVMwareSearchResult share this pattern, each with
    /// its own server operation.
    /// </summary>
    internal void SetVMwareTopology(string computerIdentifier, VMwareTopology vMwareTopology)
    {
        var identifier = computerIdentifier;
        var topology = vMwareTopology;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareTopology(_accountUsername, this.GetAccountPassword(), identifier, topology));
        }
        else
        {
            GetServerProxy().SetVMwareTopology(_accountUsername, this.GetAccountPassword(), identifier, vMwareTopology);
        }
    }

    /// <summary>
    /// Datacenter, cluster and host details each have their own wrapper and operation.
    /// </summary>
    internal void SetVMwareDatacenterDetails(string computerIdentifier, VMwareDatacenterDetails datacenter)
    {
        var identifier = computerIdentifier;
        var details = datacenter;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareDatacenterDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetVMwareDatacenterDetails(_accountUsername, this.GetAccountPassword(), identifier, datacenter);
        }
    }

    internal void SetVMwareClusterDetails(string computerIdentifier, VMwareClusterDetails cluster)
    {
        var identifier = computerIdentifier;
        var details = cluster;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareClusterDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetVMwareClusterDetails(_accountUsername, this.GetAccountPassword(), identifier, details);
        }
    }

    /// <summary>
    /// The parameter hides the field, so the caller's identifier is sent.
    /// </summary>
    internal void SetVMwareHostDetails(string _computerIdentifier, VMwareHostDetails host)
    {
        var computerIdentifier = _computerIdentifier;
        var details = host;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareHostDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, details));
        }
        else
        {
            GetServerProxy().SetVMwareHostDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, host);
        }
    }

    internal void SetVMwareVirtualMachineDetails(string computerIdentifier, VMwareVirtualMachineDetails virtualMachine)
    {
        var identifier = computerIdentifier;
        var details = virtualMachine;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareVirtualMachineDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetVMwareVirtualMachineDetails(_accountUsername, this.GetAccountPassword(), identifier, virtualMachine);
        }
    }

    /// <summary>
    /// Snapshot list here; the single-snapshot details follow in the next method.
    /// </summary>
    internal void SetVMwareVirtualMachineSnapshots(string _computerIdentifier, VMwareVirtualMachineSnapshots vMwareVirtualMachineSnapshots)
    {
        var computerIdentifier = _computerIdentifier;
        var snapshots = vMwareVirtualMachineSnapshots;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareVirtualMachineSnapshots(_accountUsername, this.GetAccountPassword(), computerIdentifier, snapshots));
        }
        else
        {
            GetServerProxy().SetVMwareVirtualMachineSnapshots(_accountUsername, this.GetAccountPassword(), computerIdentifier, vMwareVirtualMachineSnapshots);
        }
    }

    internal void SetVMwareVirtualMachineSnapshotDetails(string computerIdentifier, VMwareVirtualMachineSnapshot _snapshot)
    {
        var identifier = computerIdentifier;
        var snapshot = _snapshot;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareVirtualMachineSnapshotDetails(_accountUsername, this.GetAccountPassword(), identifier, snapshot));
        }
        else
        {
            GetServerProxy().SetVMwareVirtualMachineSnapshotDetails(_accountUsername, this.GetAccountPassword(), identifier, snapshot);
        }
    }

    /// <summary>
    /// Events are forwarded as collected, with no filtering in this class.
    /// </summary>
    internal void SetVMwareEvents(string _computerIdentifier, VMwareEvents vmwareEvents)
    {
        var computerIdentifier = _computerIdentifier;
        var events = vmwareEvents;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareEvents(_accountUsername, this.GetAccountPassword(), computerIdentifier, events));
        }
        else
        {
            GetServerProxy().SetVMwareEvents(_accountUsername, this.GetAccountPassword(), computerIdentifier, vmwareEvents);
        }
    }

    internal void SetVMwareAlarms(string computerIdentifier, VMwareAlarms alarms)
    {
        var identifier = computerIdentifier;
        var _alarms = alarms;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareAlarms(_accountUsername, this.GetAccountPassword(), identifier, _alarms));
        }
        else
        {
            GetServerProxy().SetVMwareAlarms(_accountUsername, this.GetAccountPassword(), identifier, alarms);
        }
    }

    /// <summary>
    /// Search results use the same route choice; an exception from either route reaches the caller.
    /// </summary>
    internal void SetVMwareSearchResult(string _computerIdentifier, VMwareSearchResult vmwareSearchResult)
    {
        var computerIdentifier = _computerIdentifier;
        var searchResult = vmwareSearchResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetVMwareSearchResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, searchResult));
        }
        else
        {
            GetServerProxy().SetVMwareSearchResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, vmwareSearchResult);
        }
    }

    /// <summary>
    /// The host and VM reports down to SetXenServerVMSnapshots use the same wrapper pattern as the
    /// group above.
    /// </summary>
    internal void SetXenServerHosts(string computerIdentifier, XenServerHosts xenServerHosts)
    {
        var identifier = computerIdentifier;
        var hosts = xenServerHosts;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetXenServerHosts(_accountUsername, this.GetAccountPassword(), identifier, hosts));
        }
        else
        {
            GetServerProxy().SetXenServerHosts(_accountUsername, this.GetAccountPassword(), identifier, xenServerHosts);
        }
    }

    internal void SetXenServerVMs(string _computerIdentifier, XenServerVMs xenServerVMs)
    {
        var computerIdentifier = _computerIdentifier;
        var vms = xenServerVMs;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetXenServerVMs(_accountUsername, this.GetAccountPassword(), computerIdentifier, vms));
        }
        else
        {
            GetServerProxy().SetXenServerVMs(_accountUsername, this.GetAccountPassword(), computerIdentifier, xenServerVMs);
        }
    }

    internal void SetXenServerHostDetails(string _computerIdentifier, XenServerHostDetails xenHostDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var details = xenHostDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetXenServerHostDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, details));
        }
        else
        {
            GetServerProxy().SetXenServerHostDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, xenHostDetails);
        }
    }

    internal void SetXenServerVMDetails(string _computerIdentifier, XenServerVMDetails xenServerVMDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var vmDetails = xenServerVMDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetXenServerVMDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, vmDetails));
        }
        else
        {
            GetServerProxy().SetXenServerVMDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, xenServerVMDetails);
        }
    }

    /// <summary>
    /// Both routes send the local copy snapshots.
    /// </summary>
    internal void SetXenServerVMSnapshots(string computerIdentifier, XenServerVMSnapshots _snapshots)
    {
        var identifier = computerIdentifier;
        var snapshots = _snapshots;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetXenServerVMSnapshots(_accountUsername, this.GetAccountPassword(), identifier, snapshots));
        }
        else
        {
            GetServerProxy().SetXenServerVMSnapshots(_accountUsername, this.GetAccountPassword(), identifier, snapshots);
        }
    }

    /// <summary>
    /// The subscription and instance reports that follow all route identically through
    /// _useSecureServer.
    /// </summary>
    internal void SetAzureSubscriptions(string computerIdentifier, AzureSubscriptions azureSubscriptions)
    {
        var identifier = computerIdentifier;
        var _subscriptions = azureSubscriptions;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAzureSubscriptions(_accountUsername, this.GetAccountPassword(), identifier, _subscriptions));
        }
        else
        {
            GetServerProxy().SetAzureSubscriptions(_accountUsername, this.GetAccountPassword(), identifier, azureSubscriptions);
        }
    }

    internal void SetAzureSubscriptionOverview(string _computerIdentifier, AzureSubscriptionOverview overview)
    {
        var computerIdentifier = _computerIdentifier;
        var _overview = overview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAzureSubscriptionOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, _overview));
        }
        else
        {
            GetServerProxy().SetAzureSubscriptionOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, overview);
        }
    }

    internal void SetAzureSubscriptionDetails(string computerIdentifier, AzureSubscriptionDetails subscriptionDetails)
    {
        var identifier = computerIdentifier;
        var details = subscriptionDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAzureSubscriptionDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetAzureSubscriptionDetails(_accountUsername, this.GetAccountPassword(), identifier, subscriptionDetails);
        }
    }

    /// <summary>
    /// Instance lists and single-instance details (next method) go to separate operations.
    /// </summary>
    internal void SetAzureVirtualMachinesInstances(string _computerIdentifier, AzureVirtualMachineInstances virtualMachineInstances)
    {
        var computerIdentifier = _computerIdentifier;
        var instances = virtualMachineInstances;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAzureVirtualMachinesInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, instances));
        }
        else
        {
            GetServerProxy().SetAzureVirtualMachinesInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, virtualMachineInstances);
        }
    }

    internal void SetAzureVirtualMachineInstanceDetails(string computerIdentifier, AzureVirtualMachineInstanceDetails details)
    {
        var identifier = computerIdentifier;
        var _details = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAzureVirtualMachineInstanceDetails(_accountUsername, this.GetAccountPassword(), identifier, _details));
        }
        else
        {
            GetServerProxy().SetAzureVirtualMachineInstanceDetails(_accountUsername, this.GetAccountPassword(), identifier, details);
        }
    }

    /// <summary>
    /// The region, overview, instance and alarm reports below share this wrapper pattern.
    /// </summary>
    internal void SetAmazonRegions(string computerIdentifier, AmazonRegions amazonRegions)
    {
        var identifier = computerIdentifier;
        var _regions = amazonRegions;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonRegions(_accountUsername, this.GetAccountPassword(), identifier, _regions));
        }
        else
        {
            GetServerProxy().SetAmazonRegions(_accountUsername, this.GetAccountPassword(), identifier, amazonRegions);
        }
    }

    internal void SetAmazonOverview(string _computerIdentifier, AmazonOverview overview)
    {
        var computerIdentifier = _computerIdentifier;
        var _overview = overview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, _overview));
        }
        else
        {
            GetServerProxy().SetAmazonOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, overview);
        }
    }

    internal void SetAmazonVirtualMachinesInstances(string _computerIdentifier, AmazonVirtualMachineInstances virtualMachineInstances)
    {
        var computerIdentifier = _computerIdentifier;
        var instances = virtualMachineInstances;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonVirtualMachinesInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, instances));
        }
        else
        {
            GetServerProxy().SetAmazonVirtualMachinesInstances(_accountUsername, this.GetAccountPassword(), computerIdentifier, virtualMachineInstances);
        }
    }

    /// <summary>
    /// Both routes send the local copy _details.
    /// </summary>
    internal void SetAmazonVirtualMachineInstanceDetails(string computerIdentifier, AmazonVirtualMachineInstanceDetails details)
    {
        var identifier = computerIdentifier;
        var _details = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonVirtualMachineInstanceDetails(_accountUsername, this.GetAccountPassword(), identifier, _details));
        }
        else
        {
            GetServerProxy().SetAmazonVirtualMachineInstanceDetails(_accountUsername, this.GetAccountPassword(), identifier, _details);
        }
    }

    internal void SetAmazonAlarms(string computerIdentifier, AmazonAlarms amazonAlarms)
    {
        var identifier = computerIdentifier;
        var alarms = amazonAlarms;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonAlarms(_accountUsername, this.GetAccountPassword(), identifier, alarms));
        }
        else
        {
            GetServerProxy().SetAmazonAlarms(_accountUsername, this.GetAccountPassword(), identifier, amazonAlarms);
        }
    }

    internal void SetAmazonAlarmDetails(string _computerIdentifier, AmazonAlarmDetails amazonAlarmDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var details = amazonAlarmDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAmazonAlarmDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, details));
        }
        else
        {
            GetServerProxy().SetAmazonAlarmDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, amazonAlarmDetails);
        }
    }

    /// <summary>
    /// The plain branch sends the original agents argument; the secure branch sends its copy.
    /// </summary>
    internal void SetSNMPAgents(string computerIdentifier, SNMPAgents agents)
    {
        var identifier = computerIdentifier;
        var snmpAgents = agents;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSNMPAgents(_accountUsername, this.GetAccountPassword(), identifier, snmpAgents));
        }
        else
        {
            GetServerProxy().SetSNMPAgents(_accountUsername, this.GetAccountPassword(), identifier, agents);
        }
    }

    /// <summary>
    /// Public, unlike most wrappers here; the routing is the same.
    /// </summary>
    public void SetSNMPAgentVariables(string computerIdentifier, SNMPAgentVariables snmpVariables)
    {
        var identifier = computerIdentifier;
        var agentVariables = snmpVariables;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSNMPAgentVariables(_accountUsername, this.GetAccountPassword(), identifier, agentVariables));
        }
        else
        {
            GetServerProxy().SetSNMPAgentVariables(_accountUsername, this.GetAccountPassword(), identifier, agentVariables);
        }
    }

    /// <summary>
    /// Shares the SNMPAgentVariables type with SetSNMPAgentVariables but calls the
    /// notification-variables operation.
    /// </summary>
    public void SetSNMPNotificationVariables(string computerIdentifier, SNMPAgentVariables snmpVariables)
    {
        var identifier = computerIdentifier;
        var notificationVariables = snmpVariables;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSNMPNotificationVariables(_accountUsername, this.GetAccountPassword(), identifier, notificationVariables));
        }
        else
        {
            GetServerProxy().SetSNMPNotificationVariables(_accountUsername, this.GetAccountPassword(), identifier, notificationVariables);
        }
    }

    /// <summary>
    /// The Security payload type is written with its full namespace; the parameter hides the field
    /// of the same name.
    /// </summary>
    internal void SetSecurity(string _computerIdentifier, RalleZa.Types.Security _security)
    {
        var computerIdentifier = _computerIdentifier;
        var security = _security;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSecurity(_accountUsername, this.GetAccountPassword(), computerIdentifier, security));
        }
        else
        {
            GetServerProxy().SetSecurity(_accountUsername, this.GetAccountPassword(), computerIdentifier, _security);
        }
    }

    /// <summary>
    /// Backup overview and jobs (next method) are reported separately.
    /// </summary>
    internal void SetWindowsBackupOverview(string computerIdentifier, WinBackupOverview overview)
    {
        var identifier = computerIdentifier;
        var _overview = overview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWindowsBackupOverview(_accountUsername, this.GetAccountPassword(), identifier, _overview));
        }
        else
        {
            GetServerProxy().SetWindowsBackupOverview(_accountUsername, this.GetAccountPassword(), identifier, overview);
        }
    }

    internal void SetWindowsBackupJobs(string computerIdentifier, WinBackupJobs backupJobs)
    {
        var identifier = computerIdentifier;
        var _backupJobs = backupJobs;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWindowsBackupJobs(_accountUsername, this.GetAccountPassword(), identifier, _backupJobs));
        }
        else
        {
            GetServerProxy().SetWindowsBackupJobs(_accountUsername, this.GetAccountPassword(), identifier, _backupJobs);
        }
    }

    /// <summary>
    /// Both routes send the local copy assets.
    /// </summary>
    internal void SetAssets(string computerIdentifier, Assets _assets)
    {
        var identifier = computerIdentifier;
        var assets = _assets;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAssets(_accountUsername, this.GetAccountPassword(), identifier, assets));
        }
        else
        {
            GetServerProxy().SetAssets(_accountUsername, this.GetAccountPassword(), identifier, assets);
        }
    }

    /// <summary>
    /// The database reports from here to SetSqlServerQueryBookmarks follow the same copy-and-route
    /// shape.
    /// </summary>
    internal void SetSqlServerInfo(string computerIdentifier, DbServer server)
    {
        var identifier = computerIdentifier;
        var _server = server;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerInfo(_accountUsername, this.GetAccountPassword(), identifier, _server));
        }
        else
        {
            GetServerProxy().SetSqlServerInfo(_accountUsername, this.GetAccountPassword(), identifier, _server);
        }
    }

    internal void SetSqlServerDatabases(string computerIdentifier, DbDatabases databases)
    {
        var identifier = computerIdentifier;
        var _databases = databases;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerDatabases(_accountUsername, this.GetAccountPassword(), identifier, _databases));
        }
        else
        {
            GetServerProxy().SetSqlServerDatabases(_accountUsername, this.GetAccountPassword(), identifier, _databases);
        }
    }

    internal void SetSqlServerDatabaseTables(string computerIdentifier, DbTables tables)
    {
        var identifier = computerIdentifier;
        var _tables = tables;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerDatabaseTables(_accountUsername, this.GetAccountPassword(), identifier, _tables));
        }
        else
        {
            GetServerProxy().SetSqlServerDatabaseTables(_accountUsername, this.GetAccountPassword(), identifier, _tables);
        }
    }

    /// <summary>
    /// Log data is forwarded as one object; its size is bounded only by what the caller puts in it.
    /// </summary>
    internal void SetSqlServerLog(string computerIdentifier, SqlServerLogsData _logsData)
    {
        var identifier = computerIdentifier;
        var logsData = _logsData;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerLog(_accountUsername, this.GetAccountPassword(), identifier, logsData));
        }
        else
        {
            GetServerProxy().SetSqlServerLog(_accountUsername, this.GetAccountPassword(), identifier, logsData);
        }
    }

    /// <summary>
    /// Query results go through this wrapper like any other report; nothing in it depends on the
    /// result's content.
    /// </summary>
    internal void SetSqlServerQueryResult(string computerIdentifier, SqlQueryResult _queryResult)
    {
        var identifier = computerIdentifier;
        var queryResult = _queryResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerQueryResult(_accountUsername, this.GetAccountPassword(), identifier, queryResult));
        }
        else
        {
            GetServerProxy().SetSqlServerQueryResult(_accountUsername, this.GetAccountPassword(), identifier, queryResult);
        }
    }

    /// <summary>
    /// The plain branch sends the original sqlServerAgent argument.
    /// </summary>
    internal void SetSqlServerAgentInfo(string _computerIdentifier, SqlServerAgent sqlServerAgent)
    {
        var computerIdentifier = _computerIdentifier;
        var _sqlServerAgent = sqlServerAgent;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerAgentInfo(_accountUsername, this.GetAccountPassword(), computerIdentifier, _sqlServerAgent));
        }
        else
        {
            GetServerProxy().SetSqlServerAgentInfo(_accountUsername, this.GetAccountPassword(), computerIdentifier, sqlServerAgent);
        }
    }

    internal void SetSqlServerAgentJobInfo(string _computerIdentifier, SqlServerAgentJobInfo sqlServerAgentJobInfo)
    {
        var computerIdentifier = _computerIdentifier;
        var jobInfo = sqlServerAgentJobInfo;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerAgentJobInfo(_accountUsername, this.GetAccountPassword(), computerIdentifier, jobInfo));
        }
        else
        {
            GetServerProxy().SetSqlServerAgentJobInfo(_accountUsername, this.GetAccountPassword(), computerIdentifier, sqlServerAgentJobInfo);
        }
    }

    internal void SetSqlServerAgentLog(string _computerIdentifier, SqlServerAgentLogsData logsData)
    {
        var computerIdentifier = _computerIdentifier;
        var data = logsData;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerAgentLog(_accountUsername, this.GetAccountPassword(), computerIdentifier, data));
        }
        else
        {
            GetServerProxy().SetSqlServerAgentLog(_accountUsername, this.GetAccountPassword(), computerIdentifier, logsData);
        }
    }

    /// <summary>
    /// Both routes send the local copy data.
    /// </summary>
    internal void SetSqlServerAgentJobHistoryInfo(string computerIdentifier, SqlServerAgentJobsHistoryData historyData)
    {
        var identifier = computerIdentifier;
        var data = historyData;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerAgentJobHistoryInfo(_accountUsername, this.GetAccountPassword(), identifier, data));
        }
        else
        {
            GetServerProxy().SetSqlServerAgentJobHistoryInfo(_accountUsername, this.GetAccountPassword(), identifier, data);
        }
    }

    /// <summary>
    /// Bookmarks are forwarded unchanged under the identifier.
    /// </summary>
    internal void SetSqlServerQueryBookmarks(string computerIdentifier, SqlQueryBookmarks _queryBookmarks)
    {
        var identifier = computerIdentifier;
        var queryBookmarks = _queryBookmarks;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSqlServerQueryBookmarks(_accountUsername, this.GetAccountPassword(), identifier, queryBookmarks));
        }
        else
        {
            GetServerProxy().SetSqlServerQueryBookmarks(_accountUsername, this.GetAccountPassword(), identifier, queryBookmarks);
        }
    }

    /// <summary>
    /// The statistics object passes through with no aggregation here.
    /// </summary>
    internal void SetComputerStatistics(string computerIdentifier, ComputerStatistics statistics)
    {
        var identifier = computerIdentifier;
        var _statistics = statistics;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetComputerStatistics(_accountUsername, this.GetAccountPassword(), identifier, _statistics));
        }
        else
        {
            GetServerProxy().SetComputerStatistics(_accountUsername, this.GetAccountPassword(), identifier, statistics);
        }
    }

    /// <summary>
    /// Report statistics go to a separate operation from SetComputerStatistics.
    /// </summary>
    internal void SetComputerReportStatistics(string computerIdentifier, ReportStatistics statistics)
    {
        var identifier = computerIdentifier;
        var stats = statistics;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetComputerReportStatistics(_accountUsername, this.GetAccountPassword(), identifier, stats));
        }
        else
        {
            GetServerProxy().SetComputerReportStatistics(_accountUsername, this.GetAccountPassword(), identifier, statistics);
        }
    }

    /// <summary>
    /// The chat list and single-chat details (next method) are separate reports.
    /// </summary>
    internal void SetUserChats(string _computerIdentifier, UserChats chats)
    {
        var computerIdentifier = _computerIdentifier;
        var _chats = chats;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetUserChats(_accountUsername, this.GetAccountPassword(), computerIdentifier, _chats));
        }
        else
        {
            GetServerProxy().SetUserChats(_accountUsername, this.GetAccountPassword(), computerIdentifier, chats);
        }
    }

    internal void SetUserChatDetails(string _computerIdentifier, UserChatDetails userChatDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var chatDetails = userChatDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetUserChatDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, chatDetails));
        }
        else
        {
            GetServerProxy().SetUserChatDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, userChatDetails);
        }
    }

    /// <summary>
    /// Ping response results and their history (next method) go to separate operations.
    /// </summary>
    internal void SetPingResponses(string computerIdentifier, PingResponseResults pingResponseResults)
    {
        var identifier = computerIdentifier;
        var responses = pingResponseResults;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPingResponses(_accountUsername, this.GetAccountPassword(), identifier, responses));
        }
        else
        {
            GetServerProxy().SetPingResponses(_accountUsername, this.GetAccountPassword(), identifier, responses);
        }
    }

    internal void SetPingResponseHistory(string computerIdentifier, PingResponseResultHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPingResponseHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetPingResponseHistory(_accountUsername, this.GetAccountPassword(), identifier, _history);
        }
    }

    /// <summary>
    /// Certificates are forwarded as collected; the parameter hides the field.
    /// </summary>
    internal void SetSSLCertificates(string _computerIdentifier, SSLCertificates sslCertificates)
    {
        var computerIdentifier = _computerIdentifier;
        var certificates = sslCertificates;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSSLCertificates(_accountUsername, this.GetAccountPassword(), computerIdentifier, certificates));
        }
        else
        {
            GetServerProxy().SetSSLCertificates(_accountUsername, this.GetAccountPassword(), computerIdentifier, sslCertificates);
        }
    }

    /// <summary>
    /// URL list and URL response history (further down) are reported separately.
    /// </summary>
    internal void SetUrls(string _computerIdentifier, WebUrls urls)
    {
        var computerIdentifier = _computerIdentifier;
        var _urls = urls;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetUrls(_accountUsername, this.GetAccountPassword(), computerIdentifier, _urls));
        }
        else
        {
            GetServerProxy().SetUrls(_accountUsername, this.GetAccountPassword(), computerIdentifier, urls);
        }
    }

    internal void SetUrlResponseHistory(string computerIdentifier, WebUrlResponseHistory _history)
    {
        var identifier = computerIdentifier;
        var history = _history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetUrlResponseHistory(_accountUsername, this.GetAccountPassword(), identifier, history));
        }
        else
        {
            GetServerProxy().SetUrlResponseHistory(_accountUsername, this.GetAccountPassword(), identifier, _history);
        }
    }

    /// <summary>
    /// The plain branch sends the original rdAgents argument.
    /// </summary>
    internal void SetRDAgents(string computerIdentifier, RDAgents rdAgents)
    {
        var identifier = computerIdentifier;
        var agents = rdAgents;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetRDAgents(_accountUsername, this.GetAccountPassword(), identifier, agents));
        }
        else
        {
            GetServerProxy().SetRDAgents(_accountUsername, this.GetAccountPassword(), identifier, rdAgents);
        }
    }

    /// <summary>
    /// Scores are sent as an array; SetFileTransferScores sends the same element type to a
    /// different operation.
    /// </summary>
    internal void SetRDScores(string _computerIdentifier, RDScore[] rdScores)
    {
        var computerIdentifier = _computerIdentifier;
        var scores = rdScores;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetRDScores(_accountUsername, this.GetAccountPassword(), computerIdentifier, scores));
        }
        else
        {
            GetServerProxy().SetRDScores(_accountUsername, this.GetAccountPassword(), computerIdentifier, rdScores);
        }
    }

    /// <summary>
    /// Always uses the plain proxy and returns server information for the account credentials. In
    /// token mode both the username and password it sends are null.
    /// </summary>
    internal ServerInfo GetServerInfo()
    {
        return GetServerProxy().GetServerInfoForAccount(_accountUsername, this.GetAccountPassword());
    }

    /// <summary>
    /// Plugin identifier and setting ID join the computer identifier to locate the page; all four
    /// values are forwarded unchanged.
    /// </summary>
    internal void SetPluginPageDetails(String computerIdentifier, string pluginIdentifier, int pluginSettingId, PluginPage pluginPage)
    {
        var identifier = computerIdentifier;
        var idPlugin = pluginIdentifier;
        var settingsId = pluginSettingId;
        var page = pluginPage;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetPluginPageDetails(_accountUsername, this.GetAccountPassword(), identifier, idPlugin, settingsId, page));
        }
        else
        {
            GetServerProxy().SetPluginPageDetails(_accountUsername, this.GetAccountPassword(), identifier, idPlugin, settingsId, page);
        }
    }

    /// <summary>
    /// The monitoring-platform reports from here to SetSCOMLatestMonitoredObjectTaskResultDetails
    /// use this same route pattern.
    /// </summary>
    internal void SetSCOMOverview(string _computerIdentifier, SCOMOverview scomOverview)
    {
        var computerIdentifier = _computerIdentifier;
        var overview = scomOverview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, overview));
        }
        else
        {
            GetServerProxy().SetSCOMOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, scomOverview);
        }
    }

    internal void SetSCOMAlerts(string _computerIdentifier, SCOMAlerts scomAlerts)
    {
        var computerIdentifier = _computerIdentifier;
        var alerts = scomAlerts;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMAlerts(_accountUsername, this.GetAccountPassword(), computerIdentifier, alerts));
        }
        else
        {
            GetServerProxy().SetSCOMAlerts(_accountUsername, this.GetAccountPassword(), computerIdentifier, scomAlerts);
        }
    }

    internal void SetSCOMSearchResults(string _computerIdentifier, SCOMSearchResult scomSearchResult)
    {
        var computerIdentifier = _computerIdentifier;
        var searchResult = scomSearchResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMSearchResults(_accountUsername, this.GetAccountPassword(), computerIdentifier, searchResult));
        }
        else
        {
            GetServerProxy().SetSCOMSearchResults(_accountUsername, this.GetAccountPassword(), computerIdentifier, scomSearchResult);
        }
    }

    /// <summary>
    /// Both routes send the local copy monitoredObjectDetails.
    /// </summary>
    internal void SetSCOMMonitoredObjectDetails(string computerIdentifier, SCOMMonitoredObjectDetails details)
    {
        var identifier = computerIdentifier;
        var monitoredObjectDetails = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMMonitoredObjectDetails(_accountUsername, this.GetAccountPassword(), identifier, monitoredObjectDetails));
        }
        else
        {
            GetServerProxy().SetSCOMMonitoredObjectDetails(_accountUsername, this.GetAccountPassword(), identifier, monitoredObjectDetails);
        }
    }

    internal void SetSCOMFavorites(string computerIdentifier, SCOMFavorites favorites)
    {
        var identifier = computerIdentifier;
        var scomFavorites = favorites;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMFavorites(_accountUsername, this.GetAccountPassword(), identifier, scomFavorites));
        }
        else
        {
            GetServerProxy().SetSCOMFavorites(_accountUsername, this.GetAccountPassword(), identifier, scomFavorites);
        }
    }

    internal void SetSCOMMonitoredObjectTasks(string _computerIdentifier, SCOMMonitoredObjectTasks scomMonitoredObjectTasks)
    {
        var computerIdentifier = _computerIdentifier;
        var monitoredObjectTasks = scomMonitoredObjectTasks;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMMonitoredObjectTasks(_accountUsername, this.GetAccountPassword(), computerIdentifier, monitoredObjectTasks));
        }
        else
        {
            GetServerProxy().SetSCOMMonitoredObjectTasks(_accountUsername, this.GetAccountPassword(), computerIdentifier, scomMonitoredObjectTasks);
        }
    }

    internal void SetSCOMMonitoredObjectTaskDetails(string computerIdentifier, SCOMMonitoredObjectTaskDetails details)
    {
        var identifier = computerIdentifier;
        var monitoredObjectTaskDetails = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMMonitoredObjectTaskDetails(_accountUsername, this.GetAccountPassword(), identifier, monitoredObjectTaskDetails));
        }
        else
        {
            GetServerProxy().SetSCOMMonitoredObjectTaskDetails(_accountUsername, this.GetAccountPassword(), identifier, monitoredObjectTaskDetails);
        }
    }

    /// <summary>
    /// The signature is split over two lines; the behaviour matches the single-line wrappers.
    /// </summary>
    internal void SetSCOMMonitoredObjectTaskResults(string computerIdentifier,
        SCOMMonitoredObjectTaskResults _results)
    {
        var identifier = computerIdentifier;
        var results = _results;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMMonitoredObjectTaskResults(_accountUsername, this.GetAccountPassword(), identifier, results));
        }
        else
        {
            GetServerProxy()
                .SetSCOMMonitoredObjectTaskResults(_accountUsername, this.GetAccountPassword(), identifier, results);
        }
    }

    internal void SetSCOMMonitoredObjectTaskResultDetails(string _computerIdentifier, SCOMMonitoredObjectTaskResultDetails scomMonitoredObjectTaskResultDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var instanceDetails = scomMonitoredObjectTaskResultDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMMonitoredObjectTaskResultDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, instanceDetails));
        }
        else
        {
            GetServerProxy().SetSCOMMonitoredObjectTaskResultDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, scomMonitoredObjectTaskResultDetails);
        }
    }

    internal void SetSCOMLatestMonitoredObjectTaskResultDetails(string computerIdentifier, SCOMMonitoredObjectTaskResultDetails resultDetails)
    {
        var identifier = computerIdentifier;
        var taskResultDetails = resultDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSCOMLatestMonitoredObjectTaskResultDetails(_accountUsername, this.GetAccountPassword(), identifier, taskResultDetails));
        }
        else
        {
            GetServerProxy().SetSCOMLatestMonitoredObjectTaskResultDetails(_accountUsername, this.GetAccountPassword(), identifier, resultDetails);
        }
    }

    /// <summary>
    /// The local carries a 2 suffix, as does the one in SetERAClients; it is what the secure lambda
    /// captures.
    /// </summary>
    internal void SetERAOverview(string _computerIdentifier, ERAOverview eraOverview)
    {
        var computerIdentifier = _computerIdentifier;
        var _eraOverview2 = eraOverview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERAOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, _eraOverview2));
        }
        else
        {
            GetServerProxy().SetERAOverview(_accountUsername, this.GetAccountPassword(), computerIdentifier, eraOverview);
        }
    }

    internal void SetERALicenseInfo(string computerIdentifier,
        ERALicenseInfo eraLicenseInfo)
    {
        var identifier = computerIdentifier;
        var licenseInfo = eraLicenseInfo;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERALicenseInfo(_accountUsername, this.GetAccountPassword(), identifier, licenseInfo));
        }
        else
        {
            GetServerProxy().SetERALicenseInfo(_accountUsername, this.GetAccountPassword(), identifier, licenseInfo);
        }
    }

    /// <summary>
    /// The plain branch sends the original eraClients argument.
    /// </summary>
    internal void SetERAClients(string _computerIdentifier,
        ERAClients eraClients)
    {
        var computerIdentifier = _computerIdentifier;
        var _eraClients2 = eraClients;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERAClients(_accountUsername, this.GetAccountPassword(), computerIdentifier, _eraClients2));
        }
        else
        {
            GetServerProxy().SetERAClients(_accountUsername, this.GetAccountPassword(), computerIdentifier, eraClients);
        }
    }

    internal void SetERAClientDetails(string computerIdentifier, ERAClientDetails eraClientDetails)
    {
        var identifier = computerIdentifier;
        var clientDetails = eraClientDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERAClientDetails(_accountUsername, this.GetAccountPassword(), identifier, clientDetails));
        }
        else
        {
            GetServerProxy().SetERAClientDetails(_accountUsername, this.GetAccountPassword(), identifier, eraClientDetails);
        }
    }

    internal void SetERAClientScans(string _computerIdentifier,
        ERAClientScans eraClientScans)
    {
        var computerIdentifier = _computerIdentifier;
        var scans = eraClientScans;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERAClientScans(_accountUsername, this.GetAccountPassword(), computerIdentifier, scans));
        }
        else
        {
            GetServerProxy().SetERAClientScans(_accountUsername, this.GetAccountPassword(), computerIdentifier, eraClientScans);
        }
    }

    /// <summary>
    /// Both identifier and details are copied for the secure route.
    /// </summary>
    internal void SetERAClientScanDetails(String computerIdentifier, ERAClientScanDetails eraClientScanDetails)
    {
        var identifier = computerIdentifier;
        var details = eraClientScanDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetERAClientScanDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetERAClientScanDetails(_accountUsername, this.GetAccountPassword(), identifier, eraClientScanDetails);
        }
    }

    /// <summary>
    /// The backup-product reports from here to SetStorageCraftLicense follow the same wrapper
    /// shape.
    /// </summary>
    internal void SetStorageCraftOverview(string computerIdentifier, StorageCraftOverview overview)
    {
        var identifier = computerIdentifier;
        var _overview = overview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetStorageCraftOverview(_accountUsername, this.GetAccountPassword(), identifier, _overview));
        }
        else
        {
            GetServerProxy().SetStorageCraftOverview(_accountUsername, this.GetAccountPassword(), identifier, _overview);
        }
    }

    internal void SetStorageCraftBackupJobs(string computerIdentifier, StorageCraftBackupJobs jobs)
    {
        var identifier = computerIdentifier;
        var backupJobs = jobs;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetStorageCraftBackupJobs(_accountUsername, this.GetAccountPassword(), identifier, backupJobs));
        }
        else
        {
            GetServerProxy().SetStorageCraftBackupJobs(_accountUsername, this.GetAccountPassword(), identifier, jobs);
        }
    }

    internal void SetStorageCraftBackupJobDetails(string computerIdentifier, StorageCraftBackupJobDetails details)
    {
        var identifier = computerIdentifier;
        var _details = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetStorageCraftBackupJobDetails(_accountUsername, this.GetAccountPassword(), identifier, _details));
        }
        else
        {
            GetServerProxy().SetStorageCraftBackupJobDetails(_accountUsername, this.GetAccountPassword(), identifier, _details);
        }
    }

    /// <summary>
    /// The plain branch sends the original history argument.
    /// </summary>
    internal void SetStorageCraftBackupHistory(string computerIdentifier, StorageCraftBackupHistory history)
    {
        var identifier = computerIdentifier;
        var _history = history;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetStorageCraftBackupHistory(_accountUsername, this.GetAccountPassword(), identifier, _history));
        }
        else
        {
            GetServerProxy().SetStorageCraftBackupHistory(_accountUsername, this.GetAccountPassword(), identifier, history);
        }
    }

    internal void SetStorageCraftLicense(string computerIdentifier, StorageCraftLicense license)
    {
        var identifier = computerIdentifier;
        var _license = license;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetStorageCraftLicense(_accountUsername, this.GetAccountPassword(), identifier, _license));
        }
        else
        {
            GetServerProxy().SetStorageCraftLicense(_accountUsername, this.GetAccountPassword(), identifier, license);
        }
    }

    /// <summary>
    /// Sync has no secure route. A secure instance throws NotSupportedException before any proxy is
    /// built. A plain instance returns the server's SyncResponse, and the request carries no
    /// account credentials added by this class.
    /// </summary>
    internal SyncResponse Synchronize(SyncRequest request)
    {
        if (_useSecureServer)
        {
            throw new System.NotSupportedException("Agent doesn't support Sync on secure server");
        }
        else
        {
            return GetServerProxy().Sync(request);
        }
    }

    /// <summary>
    /// The update-server reports from here to SetWSUSComputerGroups share this pattern.
    /// </summary>
    internal void SetWSUSOverview(string computerIdentifier, WSUSOverview overview)
    {
        var identifier = computerIdentifier;
        var _overview = overview;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSOverview(_accountUsername, this.GetAccountPassword(), identifier, _overview));
        }
        else
        {
            GetServerProxy().SetWSUSOverview(_accountUsername, this.GetAccountPassword(), identifier, _overview);
        }
    }

    internal void SetWSUSSynchronizationInfo(string computerIdentifier, WSUSSynchronizationInfo info)
    {
        var identifier = computerIdentifier;
        var synchronizationInfo = info;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSynchronizationInfo(_accountUsername, this.GetAccountPassword(), identifier, synchronizationInfo));
        }
        else
        {
            GetServerProxy().SetWSUSSynchronizationInfo(_accountUsername, this.GetAccountPassword(), identifier, info);
        }
    }

    internal void SetWSUSSynchronizationHistoryItems(string computerIdentifier, WSUSSynchronizationHistoryItems historyItems)
    {
        var identifier = computerIdentifier;
        var items = historyItems;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSynchronizationHistoryItems(_accountUsername, this.GetAccountPassword(), identifier, items));
        }
        else
        {
            GetServerProxy().SetWSUSSynchronizationHistoryItems(_accountUsername, this.GetAccountPassword(), identifier, historyItems);
        }
    }

    /// <summary>
    /// Item details follow the history item list reported in the previous method.
    /// </summary>
    internal void SetWSUSSynchronizationHistoryItemDetails(string computerIdentifier, WSUSSynchronizationHistoryItemDetails itemsDetails)
    {
        var identifier = computerIdentifier;
        var historyItemDetails = itemsDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSynchronizationHistoryItemDetails(_accountUsername, this.GetAccountPassword(), identifier, historyItemDetails));
        }
        else
        {
            GetServerProxy().SetWSUSSynchronizationHistoryItemDetails(_accountUsername, this.GetAccountPassword(), identifier, itemsDetails);
        }
    }

    internal void SetWSUSComputers(string _computerIdentifier, WSUSComputers wsusComputers)
    {
        var computerIdentifier = _computerIdentifier;
        var computers = wsusComputers;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSComputers(_accountUsername, this.GetAccountPassword(), computerIdentifier, computers));
        }
        else
        {
            GetServerProxy().SetWSUSComputers(_accountUsername, this.GetAccountPassword(), computerIdentifier, wsusComputers);
        }
    }

    internal void SetWSUSSearchComputersResult(string computerIdentifier, WSUSSearchComputersResult searchComputersResult)
    {
        var identifier = computerIdentifier;
        var searchResult = searchComputersResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSearchComputersResult(_accountUsername, this.GetAccountPassword(), identifier, searchResult));
        }
        else
        {
            GetServerProxy().SetWSUSSearchComputersResult(_accountUsername, this.GetAccountPassword(), identifier, searchComputersResult);
        }
    }

    /// <summary>
    /// The parameter hides the field; both routes send the caller's identifier.
    /// </summary>
    internal void SetWSUSComputerDetails(string _computerIdentifier, WSUSComputerDetails wsusComputerDetails)
    {
        var computerIdentifier = _computerIdentifier;
        var computerDetails = wsusComputerDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSComputerDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, computerDetails));
        }
        else
        {
            GetServerProxy().SetWSUSComputerDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, wsusComputerDetails);
        }
    }

    internal void SetWSUSUpdates(string computerIdentifier, WSUSUpdates wsusUpdates)
    {
        var identifier = computerIdentifier;
        var updates = wsusUpdates;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSUpdates(_accountUsername, this.GetAccountPassword(), identifier, updates));
        }
        else
        {
            GetServerProxy().SetWSUSUpdates(_accountUsername, this.GetAccountPassword(), identifier, wsusUpdates);
        }
    }

    internal void SetWSUSSearchUpdatesResult(string computerIdentifier, WSUSSearchUpdatesResult searchUpdatesResult)
    {
        var identifier = computerIdentifier;
        var searchResult = searchUpdatesResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSearchUpdatesResult(_accountUsername, this.GetAccountPassword(), identifier, searchResult));
        }
        else
        {
            GetServerProxy().SetWSUSSearchUpdatesResult(_accountUsername, this.GetAccountPassword(), identifier, searchUpdatesResult);
        }
    }

    internal void SetWSUSUpdateDetails(string computerIdentifier, WSUSUpdateDetails updateDetails)
    {
        var identifier = computerIdentifier;
        var details = updateDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSUpdateDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetWSUSUpdateDetails(_accountUsername, this.GetAccountPassword(), identifier, updateDetails);
        }
    }

    /// <summary>
    /// The plain branch sends the original computerGroups argument.
    /// </summary>
    internal void SetWSUSComputerGroups(string computerIdentifier, WSUSComputerGroups computerGroups)
    {
        var identifier = computerIdentifier;
        var groups = computerGroups;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSComputerGroups(_accountUsername, this.GetAccountPassword(), identifier, groups));
        }
        else
        {
            GetServerProxy().SetWSUSComputerGroups(_accountUsername, this.GetAccountPassword(), identifier, computerGroups);
        }
    }

    /// <summary>
    /// Running tasks, ad hoc executions and one execution result (below) are separate reports.
    /// </summary>
    internal void SetAutomationRunningTasks(string computerIdentifier, AutomationRunningTasks runningTasks)
    {
        var identifier = computerIdentifier;
        var tasks = runningTasks;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAutomationRunningTasks(_accountUsername, this.GetAccountPassword(), identifier, tasks));
        }
        else
        {
            GetServerProxy().SetAutomationRunningTasks(_accountUsername, this.GetAccountPassword(), identifier, runningTasks);
        }
    }

    internal void SetAutomationAdHocExecutions(string computerIdentifier, AutomationAdHocExecutions executions)
    {
        var identifier = computerIdentifier;
        var _executions = executions;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAutomationAdHocExecutions(_accountUsername, this.GetAccountPassword(), identifier, _executions));
        }
        else
        {
            GetServerProxy().SetAutomationAdHocExecutions(_accountUsername, this.GetAccountPassword(), identifier, executions);
        }
    }

    /// <summary>
    /// The index is forwarded alongside the result, and both routes send the local copy _index.
    /// </summary>
    internal void SetAutomationAdHocExecutionResult(String _computerIdentifier, AutomationAdHocExecutionResult executionResult, int index)
    {
        var computerIdentifier = _computerIdentifier;
        var _executionResult = executionResult;
        var _index = index;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetAutomationAdHocExecutionResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, _executionResult, _index));
        }
        else
        {
            GetServerProxy().SetAutomationAdHocExecutionResult(_accountUsername, this.GetAccountPassword(), computerIdentifier, executionResult, _index);
        }
    }

    /// <summary>
    /// Probe status details, probe status and probe settings each have their own operation.
    /// </summary>
    internal void SetDiscoveryProbeStatusDetails(string computerIdentifier,
        DiscoveryProbeStatusDetails probeStatusDetails)
    {
        var identifier = computerIdentifier;
        var details = probeStatusDetails;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetDiscoveryProbeStatusDetails(_accountUsername, this.GetAccountPassword(), identifier, details));
        }
        else
        {
            GetServerProxy().SetDiscoveryProbeStatusDetails(_accountUsername, this.GetAccountPassword(), identifier, probeStatusDetails);
        }
    }

    internal void SetDiscoveryProbeStatus(String computerIdentifier, DiscoveryProbeStatus probeStatus)
    {
        var identifier = computerIdentifier;
        var status = probeStatus;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetDiscoveryProbeStatus(_accountUsername, this.GetAccountPassword(), identifier, status));
        }
        else
        {
            GetServerProxy().SetDiscoveryProbeStatus(_accountUsername, this.GetAccountPassword(), identifier, probeStatus);
        }
    }

    /// <summary>
    /// The parameter hides the field; the settings object is sent as given.
    /// </summary>
    internal void SetDiscoveryProbeSettings(string _computerIdentifier, DiscoveryProbeSettings probeSettings)
    {
        var computerIdentifier = _computerIdentifier;
        var settings = probeSettings;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetDiscoveryProbeSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, settings));
        }
        else
        {
            GetServerProxy().SetDiscoveryProbeSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, probeSettings);
        }
    }

    /// <summary>
    /// Public, and routed the same way as the internal wrappers.
    /// </summary>
    public void SetTrackableCommandOutcome(string computerIdentifier, TrackableCommandOutcome commandOutcome)
    {
        var identifier = computerIdentifier;
        var _commandOutcome = commandOutcome;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetTrackableCommandOutcome(_accountUsername, this.GetAccountPassword(), identifier, _commandOutcome));
        }
        else
        {
            GetServerProxy().SetTrackableCommandOutcome(_accountUsername, this.GetAccountPassword(), identifier, commandOutcome);
        }
    }

    /// <summary>
    /// Public; the EDR agent data is forwarded as one DTO with no changes here.
    /// </summary>
    public void ReportDiscoveredObveniaEdrAgents(string computerIdentifier, ObveniaEdrAgentDataDto data)
    {
        var identifier = computerIdentifier;
        var agentData = data;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportDiscoveredObveniaEdrAgents(_accountUsername, this.GetAccountPassword(), identifier, agentData));
        }
        else
        {
            GetServerProxy().ReportDiscoveredObveniaEdrAgents(_accountUsername, this.GetAccountPassword(), identifier, data);
        }
    }

    /// <summary>
    /// Public, and takes the endpoint-backup AgentInstallTaskStatus; a different type of the same
    /// simple name is used further down.
    /// </summary>
    public void SetInstallObveniaEndpointBackupAgentTaskStatus(string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status)
    {
        var identifier = computerIdentifier;
        var _status = status;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetInstallObveniaEndpointBackupAgentTaskStatus(_accountUsername, this.GetAccountPassword(), identifier, _status));
        }
        else
        {
            GetServerProxy().SetInstallObveniaEndpointBackupAgentTaskStatus(_accountUsername, this.GetAccountPassword(), identifier, status);
        }
    }

    public void SetNetworkDeviceDetails(string computerIdentifier, NetworkDeviceDetails details)
    {
        var identifier = computerIdentifier;
        var networkDeviceDetails = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetNetworkDeviceDetails(_accountUsername, this.GetAccountPassword(), identifier, networkDeviceDetails));
        }
        else
        {
            GetServerProxy().SetNetworkDeviceDetails(_accountUsername, this.GetAccountPassword(), identifier, networkDeviceDetails);
        }
    }

    /// <summary>
    /// The parameter hides the field; status is forwarded unchanged.
    /// </summary>
    public void SetNetworkMonitoringProbeStatus(String _computerIdentifier, NetworkMonitoringProbeStatus probeStatus)
    {
        var computerIdentifier = _computerIdentifier;
        var status = probeStatus;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetNetworkMonitoringProbeStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, status));
        }
        else
        {
            GetServerProxy().SetNetworkMonitoringProbeStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, probeStatus);
        }
    }

    /// <summary>
    /// Takes no identifier argument; both routes send RuntimeSettings.ComputerIdentifier as read at
    /// call time, not the field stored at construction.
    /// </summary>
    public void SetNetworkMonitoringProbeStatusDetails(NetworkMonitoringProbeStatusDetails details)
    {
        var statusDetails = details;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetNetworkMonitoringProbeStatusDetails(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, statusDetails));
        }
        else
        {
            GetServerProxy().SetNetworkMonitoringProbeStatusDetails(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, details);
        }
    }

    /// <summary>
    /// Public; terminal status goes to a different operation from SetTerminalState.
    /// </summary>
    public void SetTerminalStatus(String computerIdentifier, TerminalStatus terminalStatus)
    {
        var identifier = computerIdentifier;
        var status = terminalStatus;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetTerminalStatus(_accountUsername, this.GetAccountPassword(), identifier, status));
        }
        else
        {
            GetServerProxy().SetTerminalStatus(_accountUsername, this.GetAccountPassword(), identifier, terminalStatus);
        }
    }

    public void SetSystemFields(String computerIdentifier, SystemFieldsResponse response)
    {
        var identifier = computerIdentifier;
        var systemFieldsResponse = response;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetSystemFields(_accountUsername, this.GetAccountPassword(), identifier, systemFieldsResponse));
        }
        else
        {
            GetServerProxy().SetSystemFields(_accountUsername, GetAccountPassword(), _computerIdentifier, response);
        }
    }

    /// <summary>
    /// Like the methods below it, it takes its identifier from RuntimeSettings instead of an
    /// argument.
    /// </summary>
    public void ReportRemoteControlEvent(ReportEventRequest request)
    {
        var reportEventRequest = request;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRemoteControlEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, reportEventRequest));
        }
        else
        {
            GetServerProxy().ReportRemoteControlEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, request);
        }
    }

    /// <summary>
    /// Takes the BCDR AgentInstallTaskStatus, hence the full namespace that separates it from the
    /// endpoint-backup type used above.
    /// </summary>
    internal void SetInstallObveniaBackupAgentTaskStatus(string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status)
    {
        var identifier = computerIdentifier;
        var _status = status;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetInstallObveniaBackupAgentTaskStatus(_accountUsername, this.GetAccountPassword(), identifier, _status));
        }
        else
        {
            GetServerProxy().SetInstallObveniaBackupAgentTaskStatus(_accountUsername, this.GetAccountPassword(), identifier, status);
        }
    }

    /// <summary>
    /// Devices are sent as an array under the runtime computer identifier.
    /// </summary>
    public void ReportDiscoveredBcdrDevices(DiscoveredBcdrDeviceInfo[] data)
    {
        var discoveredDevices = data;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportDiscoveredBcdrDevices(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, discoveredDevices));
        }
        else
        {
            GetServerProxy().ReportDiscoveredBcdrDevices(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, discoveredDevices);
        }
    }

    /// <summary>
    /// The configuration model is sent whole under the runtime computer identifier.
    /// </summary>
    internal void SendComputerConfigurations(ComputerConfigurationModel dto)
    {
        var data = dto;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SendComputerConfigurations(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, data));
        }
        else
        {
            GetServerProxy().SendComputerConfigurations(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, data);
        }
    }
    
    /// <summary>
    /// Same RDScore element type as SetRDScores, but sent to the file-transfer score operation
    /// under the runtime identifier.
    /// </summary>
    internal void SetFileTransferScores(RDScore[] scores)
    {
        var rdScores = scores;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetFileTransferScores(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, rdScores));
        }
        else
        {
            GetServerProxy().SetFileTransferScores(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, scores);
        }
    }

    /// <summary>
    /// Both routes pass the same resolved string for two consecutive parameters; the value comes
    /// from StringResolver and is not interpreted here.
    /// </summary>
    internal void ReportFileTransferEvent(FileTransferEvent transferEvent)
    {
        var fileTransferEvent = transferEvent;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportFileTransferEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileTransferEvent));
        }
        else
        {
            GetServerProxy().ReportFileTransferEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileTransferEvent);
        }
    }

    /// <summary>
    /// Uses the same pair of resolved strings as ReportFileTransferEvent, in the same positions.
    /// </summary>
    internal void ReportFileActionPrecheckStatus(FileActionPreCheckStatus actionPreCheckStatus)
    {
        var fileActionPreCheckStatus = actionPreCheckStatus;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportFileActionPrecheckStatus(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileActionPreCheckStatus));
        }
        else
        {
            GetServerProxy().ReportFileActionPrecheckStatus(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileActionPreCheckStatus);
        }
    }

    /// <summary>
    /// File action events follow the same argument layout as the precheck status above.
    /// </summary>
    internal void ReportFileActionEvent(FileActionEvent fileAction)
    {
        var fileActionEvent = fileAction;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportFileActionEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileActionEvent));
        }
        else
        {
            GetServerProxy().ReportFileActionEvent(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, StringResolver.GetString(-3836998), StringResolver.GetString(-3836998), fileActionEvent);
        }
    }

    /// <summary>
    /// The action ID is forwarded unchanged alongside the read result, under the runtime computer
    /// identifier.
    /// </summary>
    internal void ReportRegistryReadResult(string actionId, RegistryReadResult readResult)
    {
        var actionId1 = actionId;
        var registryReadResult = readResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRegistryReadResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryReadResult));
        }
        else
        {
            GetServerProxy().ReportRegistryReadResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryReadResult);
        }
    }

    /// <summary>
    /// Public; it follows the same layout as ReportRegistryReadResult, with an action result
    /// payload.
    /// </summary>
    public void ReportRegistryActionResult(string actionId, RegistryActionResult actionResult)
    {
        var actionId1 = actionId;
        var registryActionResult = actionResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRegistryActionResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryActionResult));
        }
        else
        {
            GetServerProxy().ReportRegistryActionResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryActionResult);
        }
    }

    /// <summary>
    /// Search results use the same action ID and runtime identifier layout.
    /// </summary>
    public void ReportRegistrySearchResult(string actionId, RegistrySearchResult searchResult)
    {
        var actionId1 = actionId;
        var registrySearchResult = searchResult;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRegistrySearchResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registrySearchResult));
        }
        else
        {
            GetServerProxy().ReportRegistrySearchResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registrySearchResult);
        }
    }

    /// <summary>
    /// The import result follows the same action ID layout.
    /// </summary>
    public void ReportRegistryImportResult(string actionId, RegistryImportResult result)
    {
        var actionId1 = actionId;
        var registryImportResult = result;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRegistryImportResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryImportResult));
        }
        else
        {
            GetServerProxy().ReportRegistryImportResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryImportResult);
        }
    }

    /// <summary>
    /// The export result follows the same action ID layout, the last of the registry reports.
    /// </summary>
    public void ReportRegistryExportResult(string actionId, RegistryExportResult result)
    {
        var actionId1 = actionId;
        var registryExportResult = result;
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.ReportRegistryExportResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryExportResult));
        }
        else
        {
            GetServerProxy().ReportRegistryExportResult(_accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, actionId1, registryExportResult);
        }
    }

    /// <summary>
    /// Public disposal entry. Afterwards both proxies are gone and the password is cleared, so a
    /// later report call would build a new proxy but send a null password.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // Suppresses finalization once disposal has run.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs cleanup only on the disposing path; with false it does nothing.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Disconnect runs only when a proxy was built. ReleaseSlotOnce runs in every case,
            // because the slot is taken in GetInstance before any proxy exists.
            if (_server != null || _secureServer != null)
            {
                Disconnect();
            }
            ReleaseSlotOnce();
            // Disposing and nulling the password makes later GetAccountPassword calls return null,
            // and lets a second Dispose skip this step.
            if (_secureAccountPassword != null)
            {
                _secureAccountPassword.Dispose();
                _secureAccountPassword = null;
            }
        }
    }

    /// <summary>
    /// Runs a secure-server call that returns a value. It builds or reuses the secure proxy and, on
    /// a resync fault, updates the sync state and rethrows the same exception.
    /// </summary>
    private T ProcessMessageSecurityFailure<T>(Func<ISecureServer, T> action)
    {
        T result;
        // A null action returns default(T) without touching the proxy, so no secure client is
        // built.
        if (action == null) 
        {
            result = default(T);
            return result;
        }

        try
        {
            // The proxy is fetched inside the try, but only the resync fault is caught. Errors
            // from building or opening the proxy, and any other fault, pass through untouched.
            result = action(GetSecureServerProxy());
        }
        catch (FaultException<ResyncMessageSecurityFault> ex)
        {
            ProcessResyncFault(ex);
            // A bare throw keeps the original fault and its stack trace, so callers still see the
            // failure; the handler only records it.
            throw;
        }

        return result;
    }

    /// <summary>
    /// Void counterpart of the method above, with the same null check, proxy use and resync
    /// handling but no return value.
    /// </summary>
    private void ProcessMessageSecurityFailure(Action<ISecureServer> action)
    {
        if (action == null)
        {
            return;
        }

        try
        {
            action(GetSecureServerProxy());
        }
        catch (FaultException<ResyncMessageSecurityFault> ex)
        {
            ProcessResyncFault(ex);
            throw;
        }
    }

    /// <summary>
    /// Static because it changes only process-wide RuntimeSettings. It logs the fault reason, then
    /// either gives up on secure mode or marks that a resync is required.
    /// </summary>
    private static void ProcessResyncFault(FaultException<ResyncMessageSecurityFault> exception)
    {
        TraceLog.Trace("exception", string.Format("Received: {0}", exception.Detail.Reason), true);
        // Example: with SyncRetryCount 3 and count 2 while SyncFailed is false, a fault raises the
        // count to 3. The next fault finds 3 >= 3, clears SyncRequired and turns Secure off.
        if (RuntimeSettings.SyncFailureCount >= RuntimeSettings.SyncRetryCount)
        {
            RuntimeSettings.SyncRequired = false;
            // With Secure false, GetInstance computes a false secure flag for every later
            // instance, so they use the plain proxy.
            RuntimeSettings.Secure = false;

            TraceLog.Trace("exception", "Resync is required. Maximum retry count exceeded. Reverting Secure to false.", true);
        }
        else
        {
            RuntimeSettings.SyncRequired = true;
            // SyncFailed gates the increment, so a run of faults counts once. The count rises
            // again only after SyncFailed has gone back to false.
            if (!RuntimeSettings.SyncFailed)
            {
                RuntimeSettings.SyncFailureCount++;
                RuntimeSettings.SyncFailed = true;

                TraceLog.Trace("exception", "Resync is required. Increasing sync failure count: " + RuntimeSettings.SyncFailureCount.ToString(), true);
            }
        }
    }

    /// <summary>
    /// Adapter passed to ClientMessageSecurityInspector. Each member reads or writes the static
    /// RuntimeSettings when called, so all secure proxies share one key state.
    /// </summary>
    private sealed class SecurityInterface : IClientMessageSecurityHandler
    {
        public MessageSecurityProvider GetLocalProvider()
        {
            return RuntimeSettings.GetAgentSecurityProvider(false);
        }

        public MessageSecurityProvider GetServerProvider()
        {
            return RuntimeSettings.GetServerSecurityProvider();
        }

        /// <summary>
        /// Supplies the agent token from RuntimeSettings on each request, so a changed token takes
        /// effect without rebuilding the proxy.
        /// </summary>
        public string GetAgentToken()
        {
            return RuntimeSettings.AgentToken;
        }

        public string GetServerToken()
        {
            // No server token is supplied from the agent side; only the agent token is.
            return null;
        }

        /// <summary>
        /// Returns the key pair currently held in RuntimeSettings; it is shared by every secure
        /// connection.
        /// </summary>
        public SymmetricKeyPair GetSymmetricKeyPair()
        {
            return RuntimeSettings.SymmetricKeyPair;
        }

        /// <summary>
        /// Stores the key pair on RuntimeSettings, so the next GetSymmetricKeyPair call from any
        /// connection returns it.
        /// </summary>
        public void PersistSymmetricKeyPair(SymmetricKeyPair keyPair)
        {
            RuntimeSettings.SymmetricKeyPair = keyPair;
        }
    }
}
