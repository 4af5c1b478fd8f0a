/*
 * Wraps the agent's calls to the management server in one object that picks a transport per call:
 * a SOAP client, a transport-secured SOAP client with message security, or a web-HTTP client used
 * for request polling. Create reads static RuntimeSettings and builds either a token-based or an
 * account-based instance. Each client's endpoint, proxy and limits are set up the first time it is
 * requested, and the client is then cached in a field. Most report methods branch on the secure
 * flag fixed at construction and send the account credentials with their payload. Dispose closes
 * the cached clients, releases any relay requestor held on the shared static supernode, and
 * disposes the password.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.Security;
using ELLEDEX.Framework.Utils.WCF;
using RalleZa.CommandHandlers;
using RalleZa.Common.Types;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.SecureServerService;
using RalleZa.Service.ServerService;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.ComputerConfigurations;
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
using SecureServerService = RalleZa.Service.SecureServerService;

/// <summary>
/// Implementation of IServerConnection interface methods
/// </summary>
public sealed class ServerConnection : IServerConnection, IDisposable
{
    /// <summary>
    /// Each size limit below is 52428800, which is 50 × 1024 × 1024. WCF counts reader quotas in
    /// characters or bytes per item and binding limits in bytes, so a received string, array or
    /// message up to that size is read and anything larger fails the read.
    /// </summary>
    private const int MaxStringContentLength = 52428800;
    private const int MaxArrayLength = 52428800;
    private const int MaxBytesPerRead = 52428800;
    private const int MaxNameTableCharCount = 52428800;
    /// <summary>
    /// Limits how deeply XML elements in a received message may nest. A reply nested deeper than 32
    /// levels is rejected by the reader instead of being deserialized.
    /// </summary>
    private const int MaxDepth = 32;
    /// <summary>
    /// Kept equal to MaxReceivedMessageSize because a buffered BasicHttpBinding requires the two to
    /// match. Raising one without the other makes WCF reject the binding configuration.
    /// </summary>
    private const int MaxBufferSize = 52428800;
    /// <summary>
    /// Declared as a long because the binding property is a long. Both SOAP client builders assign
    /// it next to MaxBufferSize.
    /// </summary>
    private const long MaxReceivedMessageSize = 52428800L;

    /// <summary>
    /// The group settings token.
    /// </summary>
    private AgentGroupJWT _groupToken;

    /// <summary>
    /// The server name.
    /// </summary>
    private string _server;

    /// <summary>
    /// The account username.
    /// </summary>
    private string _accountUsername;

    /// <summary>
    /// The account password.
    /// </summary>
    private System.Security.SecureString _accountPassword;

    /// <summary>
    /// True if a custom server address is used.
    /// </summary>
    private bool _useCustomServerAddress;

    /// <summary>
    /// The custom server url.
    /// </summary>
    private string _urlServer;

    /// <summary>
    /// The computer identifier.
    /// </summary>
    private string _computerIdentifier;

    /// <summary>
    /// True if the Windows default proxy settings are used.
    /// </summary>
    private bool _useWindowsDefaultProxySettings;

    /// <summary>
    /// The proxy settings.
    /// </summary>
    private ProxySettings _proxy;

    /// <summary>
    /// True if the secure server service is used.
    /// </summary>
    private readonly bool _useSecureServer;

    /// <summary>
    /// The ServerClient object.
    /// </summary>
    private ServerClient _client;

    /// <summary>
    /// The SecureServerClient object.
    /// </summary>
    private SecureServerClient _clientSecure;

    /// <summary>
    /// The AgentCommunicationClient object.
    /// </summary>
    private WebHttpServiceClient _clientAgentCommunication;

    /// <summary>
    /// Network Relay Connection Target
    /// </summary>
    private ConnectionRequestor? _networkRelayConnectionRequestor;

    /// <summary>
    /// Network relay connections.
    /// </summary>
    private static NetworkAddressSupernode _networkAddressSupernode = new NetworkAddressSupernode();

    /// <summary>
    /// Receive timeout of the service clients.
    /// </summary>
    private static readonly TimeSpan SERVER_SERVICE_RECEIVE_TIMEOUT = new TimeSpan(0, 0, 15);

    /// <summary>
    /// Initializes a new instance of the ServerConnection class.
    /// </summary>
    /// <param name="server">server</param>
    /// <param name="agentGroupToken">Group Settings Token</param>
    /// <param name="computerIdentifier">Computer Identifier</param>
    /// <param name="useWindowsDefaultProxySettings">Use Windows Default Proxy Settings</param>
    /// <param name="proxySettings">Proxy Settings</param>
    /// <param name="useSecureServer">True if the secure server service is used</param>
    /// <param name="networkRelayConnectionRequestor">Network Relay Connection Target</param>
    private ServerConnection(string server, AgentGroupJWT agentGroupToken, string computerIdentifier, bool useWindowsDefaultProxySettings, ProxySettings proxySettings, bool useSecureServer, ConnectionRequestor? networkRelayConnectionRequestor = null)
    {
        // Token-based construction. The account username, password, custom-address flag and custom
        // URL stay unset, so GetAccountPassword returns null and the client builders derive the
        // endpoint from the server name or the token.
        this._server = server;
        this._groupToken = agentGroupToken;
        _computerIdentifier = computerIdentifier;
        _useWindowsDefaultProxySettings = useWindowsDefaultProxySettings;
        _proxy = proxySettings;
        this._useSecureServer = useSecureServer;
        // Only a requestor that has a value is stored. Close later releases exactly this requestor
        // on the shared static supernode and then clears the field.
        if (networkRelayConnectionRequestor.HasValue)
        {
            _networkRelayConnectionRequestor = networkRelayConnectionRequestor.Value;
        }
    }

    /// <summary>
    /// Initializes a new instance of the ServerConnection class.
    /// </summary>
    /// <param name="accountUsername">Account Username</param>
    /// <param name="accountPassword">Account Password</param>
    /// <param name="computerIdentifier">Computer Identifier</param>
    /// <param name="useWindowsDefaultProxySettings">Use Windows Default Proxy Settings</param>
    /// <param name="proxySettings">Proxy Settings</param>
    /// <param name="useCustomServerAddress">True if using Custom Server Address</param>
    /// <param name="customServer">Custom Server</param>
    /// <param name="useSecureServer">True if the secure server service is used</param>
    /// <param name="networkRelayConnectionRequestor">Network Relay Connection Target</param>
    private ServerConnection(string accountUsername, System.Security.SecureString accountPassword, string computerIdentifier, bool useWindowsDefaultProxySettings, ProxySettings proxySettings, bool useCustomServerAddress, string customServer, bool useSecureServer = false, ConnectionRequestor? networkRelayConnectionRequestor = null)
    {
        // Account-based construction. No token and no server name are stored, so every client
        // builder falls through to the custom URL or to a URL derived from the account username.
        this._accountUsername = accountUsername;
        this._accountPassword = accountPassword;
        this._computerIdentifier = computerIdentifier;
        this._useWindowsDefaultProxySettings = useWindowsDefaultProxySettings;
        this._proxy = proxySettings;
        this._useCustomServerAddress = useCustomServerAddress;
        this._useSecureServer = useSecureServer;

        // The custom URL is built once here using the secure flag. The same string is later used
        // by the SOAP clients and as the base of the web-HTTP client's address. The relay
        // requestor is only stored in this constructor; it is not evaluated on the supernode.
        if (this._useCustomServerAddress)
        {
            this._urlServer = ServerUrlFactory.BuildCustomUrl(customServer, useSecureServer);
        }

        if (networkRelayConnectionRequestor.HasValue)
        {
            _networkRelayConnectionRequestor = networkRelayConnectionRequestor.Value;
        }
    }

    /// <summary>
    /// True if the agent communication client is used.
    /// </summary>
    private static bool UseAgentCommunicationClient()
    {
        // Read from static settings on every call, so RegisterOnline2 and RegisterComputer2 can
        // switch transport between two calls on one instance. Missing communication data counts as
        // disabled.
        return RuntimeSettings.AgentCommunicationData?.AgentRestEnabled ?? false;
    }

    /// <summary>
    /// Static Create Server Connection
    /// </summary>
    /// <param name="useRuntimeSettings">Use Runtime Settings</param>
    /// <param name="networkRelayConnectionRequestor">Network Relay Connection Requestor</param>
    /// <param name="runtimeSettings">Runtime Settings</param>
    public static ServerConnection Create(bool useRuntimeSettings, ConnectionRequestor? networkRelayConnectionRequestor, IRuntimeSettings runtimeSettings)
    {
        // Using runtime settings requires the secure flag to be loaded. Without this guard, the
        // later reads of Secure.Value would throw InvalidOperationException on an empty nullable.
        if (useRuntimeSettings && !RuntimeSettings.Secure.HasValue)
        {
            throw new Exception("In order to use the RuntimeSettings, the Agent must have the INI file loaded. Please contact support.");
        }

        // Both proxy choices come from the passed settings object when it exists and from static
        // RuntimeSettings otherwise, so a null runtimeSettings argument is accepted. A null
        // ProxySettings on a non-null settings object also falls back to the static value.
        var useWindowsDefaultProxySettings = runtimeSettings?.UseDefaultSystemProxySettings ?? RuntimeSettings.UseDefaultSystemProxySettings;
        var proxySettings = runtimeSettings?.ProxySettings ?? RuntimeSettings.ProxySettings;

        // Without an authentication token, the account credentials are used. The relay requestor
        // argument is not passed to this constructor, so such an instance holds no relay to
        // release.
        if (!RuntimeSettings.UseAuthenticationToken)
        {
            // The && short-circuits, so Secure.Value is read only when useRuntimeSettings is true,
            // which is the case the guard at the top has already checked.
            return new ServerConnection(RuntimeSettings.AccountUsername, RuntimeSettings.GetSecureAccountPassword(), RuntimeSettings.ComputerIdentifier, useWindowsDefaultProxySettings, proxySettings, RuntimeSettings.UseCustomServer, RuntimeSettings.CustomServerAddress, useRuntimeSettings && RuntimeSettings.Secure.Value);
        }

        // This value becomes the secure-service flag of the token-based instance. For example,
        // useRuntimeSettings false gives false whatever Secure holds, so the instance sends over
        // the plain SOAP client.
        var logStatus = useRuntimeSettings && RuntimeSettings.Secure.Value;

        // The decoded token supplies the server name. The whole token is also stored, so its JWT
        // can be attached to outgoing calls by the auth header handlers.
        var agentGroupToken = RuntimeSettings.DecodedToken;
        var server = agentGroupToken.Server;

        // The relay target is evaluated on the static supernode before the instance exists. The
        // same requestor is then stored in the instance, so Close can release it.
        if (networkRelayConnectionRequestor.HasValue)
        {
            _networkAddressSupernode.EvaluateLocalizedConnectionTarget(networkRelayConnectionRequestor.Value);
        }

        return new ServerConnection(server, agentGroupToken, RuntimeSettings.ComputerIdentifier, useWindowsDefaultProxySettings, proxySettings, logStatus, networkRelayConnectionRequestor);
    }

    /// <summary>
    /// Closes the service clients and releases the network relay connection.
    /// </summary>
    private void Close()
    {
        // Each client is closed and its field nulled. A later GetServerClient,
        // GetSecureServerClient or CreateAgentCommunicationClient call on this instance would
        // therefore build a new client rather than return a closed one.
        CloseCommunicationObject(this._client, "Client");
        this._client = null;

        CloseCommunicationObject(this._clientSecure, "SecureClient");
        this._clientSecure = null;

        CloseCommunicationObject(this._clientAgentCommunication, "AgentCommunicationClient");
        this._clientAgentCommunication = null;

        try
        {
            // The supernode is static and shared, and only this instance's requestor is released,
            // once: the requestor is cleared after its release.
            if (_networkRelayConnectionRequestor.HasValue)
            {
                _networkAddressSupernode.CloseConnection(_networkRelayConnectionRequestor.Value);
                _networkRelayConnectionRequestor = null;
            }
        }
        catch (Exception ex)
        {
            // A failure to release the relay is only traced. The exception does not escape, so
            // Dispose still goes on to dispose the password.
            TraceLog.Trace(StringLookup.Get(-629676983), $"Trace null connection failed: {ex.Message}", false);
        }
    }

    /// <summary>
    /// The Close Communication Object Method
    /// </summary>
    /// <param name="commObject"></param>
    /// <param name="objectName"></param>
    private static void CloseCommunicationObject(ICommunicationObject commObject, string objectName)
    {
        // Clients that were never built are skipped. This lets Close run when only some of the
        // three transports were used.
        if (commObject == null)
        {
            return;
        }

        try
        {
            // A faulted channel cannot be closed gracefully, so it is aborted. A channel that is
            // already closed is left alone by the else branch.
            if (commObject.State == System.ServiceModel.CommunicationState.Faulted)
            {
                commObject.Abort();
            }
            else if (commObject.State != System.ServiceModel.CommunicationState.Closed)
            {
                // Close can throw, for example on a timeout. The inner catch then aborts, so the
                // channel is still torn down without a graceful close.
                try
                {
                    commObject.Close();
                }
                catch
                {
                    commObject.Abort();
                }
            }
        }
        catch (Exception ex)
        {
            // Any error from Abort or from the state checks is traced with the client's name and
            // swallowed. Closing one client therefore never stops Close from handling the next
            // one.
            TraceLog.Trace(StringLookup.Get(-629676983), $"Error Closing {objectName}: {ex.Message}", false);
        }
    }

    /// <summary>
    /// Generate Address Headers.
    /// </summary>
    /// <returns> Returns the Generated Address Headers.</returns>
    internal AddressHeader[] GetAddressHeaders()
    {
        // Builds a single SOAP address header named agentversion, in the empty namespace, carrying
        // the display version. Once attached to an endpoint address, WCF writes it into each
        // outgoing message. A new array is built on every call.
        List<AddressHeader> addrlist = new List<AddressHeader>();
        addrlist.Add(AddressHeader.CreateAddressHeader("agentversion", string.Empty, Module.DisplayVersion));
        return addrlist.ToArray();
    }

    /// <summary>
    /// Generate Http Headers.
    /// </summary>
    /// <returns> Returns the Generated Http Headers.</returns>
    internal Dictionary<string, string> GetCustomHttpHeaders()
    {
        // The web-HTTP client receives the version as an HTTP header instead of an address header.
        // A new dictionary holding that one entry is built on each call.
        Dictionary<string, string> headerlist = new Dictionary<string, string>();
        headerlist.Add("agentversion", Module.DisplayVersion);
        return headerlist;
    }

    /// <summary>
    /// Registers the Server client.
    /// </summary>
    internal ServerClient GetServerClient()
    {
        // The SOAP client is built once per instance and then reused. A cached client is returned
        // as it is, without calling Open again.
        if (this._client != null)
        {
            return this._client;
        }

        if (this._client == null)
        {
            // The parameterless generated client takes its binding from configuration. Only the
            // address, quotas, size limits, proxy, behaviours and receive timeout are overridden
            // below.
            this._client = new ServerClient();

            // Address order with a token: the explicit server name, else the token's server, else
            // a URL derived from the token's username. Without a token: the prebuilt custom URL,
            // else a URL derived from the account username. This builder passes false where the
            // secure builder passes true.
            if (this._groupToken != null)
            {
                if (string.IsNullOrWhiteSpace((this._server ?? this._groupToken.Server)) == false)
                {
                    this._client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildCustomUrl((this._server ?? this._groupToken.Server), false)), this.GetAddressHeaders());
                }
                else
                {
                    this._client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(this._groupToken.Username, false)), this.GetAddressHeaders());
                }
            }
            else
            {
                if (_useCustomServerAddress)
                {
                    // Custom Url Address
                    this._client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(this._urlServer), this.GetAddressHeaders());
                }
                else
                {
                    this._client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(this._accountUsername, false)), this.GetAddressHeaders());
                }
            }

            // If the configured binding is not a BasicHttpBinding, the cast yields null. The
            // quota, size and proxy settings are then all skipped, and the configured values stay
            // in force.
            System.ServiceModel.BasicHttpBinding binding = this._client.Endpoint.Binding as System.ServiceModel.BasicHttpBinding;

            if (binding != null)
            {
                // The reader quotas raise each size limit to 50 MiB and set nesting depth to 32,
                // so replies up to the binding's message size can be deserialized. The quotas take
                // effect only once they are assigned to the binding below.
                XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
                quotas.MaxStringContentLength = MaxStringContentLength;
                quotas.MaxArrayLength = MaxArrayLength;
                quotas.MaxBytesPerRead = MaxBytesPerRead;
                quotas.MaxNameTableCharCount = MaxNameTableCharCount;
                quotas.MaxDepth = MaxDepth;

                // Proxy precedence is the system proxy, then the explicit proxy settings, then no
                // proxy. WebRequest.DefaultWebProxy is process-wide static state, so each SOAP
                // client build also changes the proxy seen by other WebRequest users in the
                // process, and the last build wins.
                if (this._useWindowsDefaultProxySettings)
                {
                    binding.UseDefaultWebProxy = true; // Proxy is set
                    System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
                }
                else if (this._proxy != null)
                {
                    binding.UseDefaultWebProxy = true; // Proxy is set
                    // The explicit proxy is built from the server and port, with network
                    // credentials taken from the same settings. UseDefaultWebProxy stays true, so
                    // the binding routes through this newly assigned default proxy.
                    System.Net.WebProxy webProxy = new System.Net.WebProxy(this._proxy.Server, this._proxy.Port);
                    webProxy.Credentials = new System.Net.NetworkCredential(this._proxy.Username, this._proxy.Password);
                    System.Net.WebRequest.DefaultWebProxy = webProxy;
                }
                else
                {
                    // Clearing the default proxy makes WebRequest-based traffic in the whole
                    // process go direct, not just this client's traffic.
                    binding.UseDefaultWebProxy = false; // Proxy Not Set - Use no Proxy
                    System.Net.WebRequest.DefaultWebProxy = null;
                }

                // The limits are set on the same binding object, and that binding is assigned back
                // to the endpoint so the endpoint carries the modified settings.
                binding.MaxBufferSize = MaxBufferSize;
                binding.MaxReceivedMessageSize = MaxReceivedMessageSize;
                binding.ReaderQuotas = quotas;
                this._client.Endpoint.Binding = binding;
            }

            // The auth header handler reads the JWT through a lambda at send time, so it yields
            // null for an account-based instance. Behaviours are added before Open, because WCF
            // builds the channel factory from the endpoint description when the client opens.
            EndpointBehavior.Add(this._client, new EndpointBehavior(new AuthenticationHeaderHandler(() =>
            {
                return this._groupToken?.JWT;
            }), new TraceHeaderHandler(StringLookup.Get(-629676885), StringLookup.Get(-629676837))));
            // The 15-second receive timeout is set on whatever binding the endpoint holds,
            // including when the BasicHttpBinding cast above failed.
            this._client.Endpoint.Binding.ReceiveTimeout = SERVER_SERVICE_RECEIVE_TIMEOUT;
        }

        // Reached only right after a fresh build, because the cached path returned earlier.
        this._client.Open();
        return this._client;
    }

    /// <summary>
    /// Registers the Secure Server client.
    /// </summary>
    internal SecureServerClient GetSecureServerClient()
    {
        // Cached like the SOAP client. A cached client is returned without another Open.
        if (this._clientSecure != null)
        {
            return this._clientSecure;
        }

        if (this._clientSecure == null)
        {
            // The address follows the same order as in GetServerClient, but true is passed to the
            // URL builders. In custom-address mode, the URL prebuilt in the constructor is used
            // unchanged.
            EndpointAddress endpointAddress;

            if (this._groupToken != null)
            {
                if (string.IsNullOrWhiteSpace((this._server ?? this._groupToken.Server)) == false)
                {
                    endpointAddress = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildCustomUrl((this._server ?? this._groupToken.Server), true)), this.GetAddressHeaders());
                }
                else
                {
                    endpointAddress = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(this._groupToken.Username, true)), this.GetAddressHeaders());
                }
            }
            else
            {
                if (_useCustomServerAddress)
                {
                    // Custom Url Address
                    endpointAddress = new System.ServiceModel.EndpointAddress(new Uri(this._urlServer), this.GetAddressHeaders());
                }
                else
                {
                    endpointAddress = new System.ServiceModel.EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(this._accountUsername, true)), this.GetAddressHeaders());
                }
            }

            // Unlike the SOAP client, this binding is created here rather than read from
            // configuration, so all of its settings come from this method.
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxStringContentLength = MaxStringContentLength;
            quotas.MaxArrayLength = MaxArrayLength;
            quotas.MaxBytesPerRead = MaxBytesPerRead;
            quotas.MaxNameTableCharCount = MaxNameTableCharCount;
            quotas.MaxDepth = MaxDepth;
            // Transport security means this binding works only with an https address. WCF rejects
            // an http URI for it.
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);

            // The same proxy precedence, and the same process-wide side effect on
            // WebRequest.DefaultWebProxy, apply as in GetServerClient.
            if (this._useWindowsDefaultProxySettings)
            {
                binding.UseDefaultWebProxy = true; // Proxy is set
                System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
            }
            else if (this._proxy != null)
            {
                binding.UseDefaultWebProxy = true; // Proxy is set
                System.Net.WebProxy webProxy = new System.Net.WebProxy(this._proxy.Server, this._proxy.Port);
                webProxy.Credentials = new System.Net.NetworkCredential(this._proxy.Username, this._proxy.Password);
                System.Net.WebRequest.DefaultWebProxy = webProxy;
            }
            else
            {
                binding.UseDefaultWebProxy = false; // Proxy Not Set - Use no Proxy
                System.Net.WebRequest.DefaultWebProxy = null;
            }

            binding.MaxBufferSize = MaxBufferSize;
            binding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            binding.ReaderQuotas = quotas;
            // The client is created from the binding and address only after all binding settings
            // are final.
            this._clientSecure = new SecureServerClient(binding, endpointAddress);
            // The trace inspector is built once and passed to whichever behaviour variant is
            // chosen below.
            var traceInspector = new TraceHeaderHandler(StringLookup.Get(-629676885), StringLookup.Get(-629676837));

            // With a token, the JWT header is added through GetAgentToken, ahead of the message
            // security inspector and tracing. Without a token, only message security and tracing
            // run. GetAgentToken reads the token without a null check and is wired only in the
            // token branch.
            EndpointBehavior.Add(this._clientSecure, (this._groupToken != null) ? new EndpointBehavior(new AuthenticationHeaderHandler(this.GetAgentToken), new ClientMessageSecurityInspector(new ClientMessageSecurityHandler(), false), traceInspector) : new EndpointBehavior(new ClientMessageSecurityInspector(new ClientMessageSecurityHandler(), false), traceInspector));
            // The receive timeout is the same 15 seconds used by the other two clients.
            this._clientSecure.Endpoint.Binding.ReceiveTimeout = SERVER_SERVICE_RECEIVE_TIMEOUT;
        }

        // Opened once, right after construction. Later calls return the cached client before
        // reaching this line.
        this._clientSecure.Open();
        return this._clientSecure;
    }

    /// <summary>
    /// Registers the agent online.
    /// </summary>
    /// <param name="requestTypes">Request types</param>
    /// <returns>Requests array</returns>
    internal Request[] RegisterOnline2(string requestTypes)
    {
        // Polls for pending requests using the account credentials. The transport is chosen per
        // call by the web-HTTP flag, not by the secure flag, so a secure instance still uses the
        // SOAP client here when that flag is off.
        return UseAgentCommunicationClient()
            ? this.CreateAgentCommunicationClient().GetRequests(this._accountUsername, this.GetAccountPassword(), requestTypes)
            : this.GetServerClient().RegisterOnline(this._accountUsername, this.GetAccountPassword(), requestTypes);
    }

    /// <summary>
    /// Registers the computer.
    /// </summary>
    /// <param name="computerInformation">The computer information</param>
    /// <returns>Requests array</returns>
    internal Request[] RegisterComputer2(ComputerInformation computerInformation)
    {
        // Uses the same transport choice as RegisterOnline2. The computer information is sent with
        // the account credentials, and the reply is returned as the request array.
        return UseAgentCommunicationClient()
            ? this.CreateAgentCommunicationClient().GetRequestsForComputer(this._accountUsername, this.GetAccountPassword(), computerInformation)
            : this.GetServerClient().RegisterComputer(this._accountUsername, this.GetAccountPassword(), computerInformation);
    }

    /// <summary>
    /// Registers the Agent Communication client.
    /// </summary>
    private WebHttpServiceClient CreateAgentCommunicationClient()
    {
        // Cached per instance. Unlike the two SOAP clients, this client is never explicitly opened
        // in this method.
        if (_clientAgentCommunication != null)
        {
            return _clientAgentCommunication;
        }

        if (_clientAgentCommunication == null)
        {
            EndpointAddress endpointAddress;

            // The base URL is chosen as in GetServerClient, using the non-secure variant. The
            // service path is then appended to that base as it stands.
            if (_groupToken != null)
            {
                var server = !string.IsNullOrWhiteSpace(_server ?? _groupToken.Server)
                    ? ServerUrlFactory.BuildCustomUrl(_server ?? _groupToken.Server, false)
                    : ServerUrlFactory.BuildUrl(_groupToken.Username, false);

                // An empty address-header array is used here, because the version travels as an
                // HTTP header built by GetCustomHttpHeaders.
                endpointAddress = new EndpointAddress(new Uri(server + "/v3/communication/AgentCommunication.svc"), new AddressHeader[] { });
            }
            else
            {
                if (_useCustomServerAddress)
                {
                    // In custom-address mode, the base is the URL the constructor built with the
                    // secure flag, while the token branch always passes false.
                    endpointAddress = new EndpointAddress(new Uri(_urlServer + "/v3/communication/AgentCommunication.svc"), new AddressHeader[] { });
                }
                else
                {
                    endpointAddress = new EndpointAddress(new Uri(ServerUrlFactory.BuildUrl(_accountUsername, false) + "/v3/communication/AgentCommunication.svc"), new AddressHeader[] { });
                }
            }

            // The proxy settings, the system-proxy flag and the 15-second timeout are handed to
            // the client itself rather than being set on a binding here.
            _clientAgentCommunication = new WebHttpServiceClient(endpointAddress, _proxy, _useWindowsDefaultProxySettings, SERVER_SERVICE_RECEIVE_TIMEOUT);
            // The behaviours send the JWT read at send time (null for an account-based instance),
            // the agentversion HTTP header and the trace headers.
            EndpointBehavior.Add(_clientAgentCommunication, new EndpointBehavior(new AuthenticationHeaderHandler(() => _groupToken?.JWT), new CustomHttpHeaderHandler(GetCustomHttpHeaders), new TraceHeaderHandler(StringLookup.Get(-629676885), StringLookup.Get(-629676837))));
        }

        return _clientAgentCommunication;
    }

    /// <summary>
    /// Set ComputerDetails.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="computerDetails">Set ComputerDetails</param>
    internal void SetComputerDetails2(string agentVersion, ComputerDetails computerDetails)
    {
        // Sends the computer details. With the secure flag set, the call runs inside
        // RunSecureServerServiceOperation, which builds the secure client first and handles a
        // resync fault; the return then keeps the SOAP client from also sending. Token-based
        // instances send null username and password.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetComputerDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, computerDetails);
            });
            return;
        }

        this.GetServerClient().SetComputerDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, computerDetails);
    }

    /// <summary>
    /// Set Services.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="installedServices">Installed Services</param>
    internal void SetServices2(string agentVersion, InstalledServices installedServices)
    {
        // Reports installed services. The lambda calls GetAccountPassword only when it runs, so
        // the plain-text password is produced after the secure client exists, and a new string is
        // made for each send.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetServices(this._accountUsername, this.GetAccountPassword(), agentVersion, installedServices);
            });
            return;
        }

        this.GetServerClient().SetServices(this._accountUsername, this.GetAccountPassword(), agentVersion, installedServices);
    }

    /// <summary>
    /// Set All Services.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="installedServices">Installed Services</param>
    internal void SetAllServices2(string agentVersion, InstalledServices installedServices)
    {
        // Takes the same payload type as SetServices2 but calls a separate full-list operation.
        // The secure flag is readonly, so this branch stays fixed for the instance's lifetime even
        // if a resync fault later clears RuntimeSettings.Secure.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAllServices(this._accountUsername, this.GetAccountPassword(), agentVersion, installedServices);
            });
            return;
        }

        this.GetServerClient().SetAllServices(this._accountUsername, this.GetAccountPassword(), agentVersion, installedServices);
    }

    /// <summary>
    /// Set Logged In Users.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="loggedInUsers">Logged in users</param>
    internal void SetLoggedInUsers2(string agentVersion, LoggedInUsers loggedInUsers)
    {
        // Reports logged-in users. Exceptions other than a resync fault pass straight out of both
        // branches; neither path retries or falls back to the other service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetLoggedInUsers(this._accountUsername, this.GetAccountPassword(), agentVersion, loggedInUsers);
            });
            return;
        }

        this.GetServerClient().SetLoggedInUsers(this._accountUsername, this.GetAccountPassword(), agentVersion, loggedInUsers);
    }

    /// <summary>
    /// Register Network Interface Information
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="networkInterfacesData">Network interfaces</param>
    internal void RegisterNetworkInterfaces(string agentVersion, NetworkInterfacesData networkInterfacesData)
    {
        // Registers network interfaces through the V2 operation on both services. The payload is
        // passed as it is, with no null check here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.RegisterNetworkInterfacesV2(this._accountUsername, this.GetAccountPassword(), agentVersion, networkInterfacesData);
            });
            return;
        }

        this.GetServerClient().RegisterNetworkInterfacesV2(this._accountUsername, this.GetAccountPassword(), agentVersion, networkInterfacesData);
    }

    /// <summary>
    /// Set NetworkStatuses.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="networkStatuses">Network statuses</param>
    internal void SetNetworkStatuses2(string agentVersion, NetworkStatuses networkStatuses)
    {
        // Reports network statuses. On the plain path, the first call builds and opens the SOAP
        // client, so that call also pays for endpoint and proxy setup.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetNetworkStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, networkStatuses);
            });
            return;
        }

        this.GetServerClient().SetNetworkStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, networkStatuses);
    }

    /// <summary>
    /// Set Tasks
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="tasksData">Tasks</param>
    internal void SetTasks2(string agentVersion, Tasks tasksData)
    {
        // Reports the tasks payload. The secure branch returns right after its operation, so the
        // report is sent once and not to both services.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, tasksData);
            });
            return;
        }

        this.GetServerClient().SetTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, tasksData);
    }

    /// <summary>
    /// Set All Processes and their Status Information
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="runningProcesses">Process Information</param>
    internal void SetProcesses2(string agentVersion, RunningProcesses runningProcesses)
    {
        // Sends the running-process list. The 50 MiB binding limits apply only to received
        // messages; this method does not check the size of what it sends.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetProcesses(this._accountUsername, this.GetAccountPassword(), agentVersion, runningProcesses);
            });
            return;
        }

        this.GetServerClient().SetProcesses(this._accountUsername, this.GetAccountPassword(), agentVersion, runningProcesses);
    }

    /// <summary>
    /// Set Disk Space
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="hardDrives">Hard drive data</param>
    internal void SetHardDrives2(string agentVersion, HardDrives hardDrives)
    {
        // Sends disk data. The caller's agentVersion is passed as the third argument on either
        // path, while the client's own display version travels separately in the agentversion
        // address header.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetHardDrives(this._accountUsername, this.GetAccountPassword(), agentVersion, hardDrives);
            });
            return;
        }

        this.GetServerClient().SetHardDrives(this._accountUsername, this.GetAccountPassword(), agentVersion, hardDrives);
    }

    /// <summary>
    /// Set Terminal State
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="terminalState">Terminal state</param>
    internal void SetTerminalState2(string agentVersion, TerminalState terminalState)
    {
        // Reports the terminal state using the state type. SetTerminalStatus further down sends a
        // different status type through its own operation.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetTerminalState(this._accountUsername, this.GetAccountPassword(), agentVersion, terminalState);
            });
            return;
        }

        this.GetServerClient().SetTerminalState(this._accountUsername, this.GetAccountPassword(), agentVersion, terminalState);
    }

    /// <summary>
    /// Set PowerShell State
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="powerShellState">PowerShell state</param>
    internal void SetPowerShellState2(string agentVersion, PowerShellState powerShellState)
    {
        // Reports the shell state for the given agent version. Routing follows the secure flag
        // fixed at construction.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPowerShellState(this._accountUsername, this.GetAccountPassword(), agentVersion, powerShellState);
            });
            return;
        }

        this.GetServerClient().SetPowerShellState(this._accountUsername, this.GetAccountPassword(), agentVersion, powerShellState);
    }

    /// <summary>
    /// Set Hardware Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="hardwareInfo">Hardware Information</param>
    internal void SetHardwareInfo2(string agentVersion, HardwareInfo hardwareInfo)
    {
        // Sends current hardware information. In account mode, each send decodes the plain-text
        // password again from the SecureString through GetAccountPassword.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetHardwareInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, hardwareInfo);
            });
            return;
        }

        this.GetServerClient().SetHardwareInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, hardwareInfo);
    }

    /// <summary>
    /// Set Hardware History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="hardwareHistory">Current Hardware Information</param>
    internal void SetHardwareHistory2(string agentVersion, HardwareHistory hardwareHistory)
    {
        // Sends the hardware history. Like the other reports it returns nothing, so success shows
        // only as the absence of an exception.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetHardwareHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, hardwareHistory);
            });
            return;
        }

        this.GetServerClient().SetHardwareHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, hardwareHistory);
    }

    /// <summary>
    /// Set Event Log Sources
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eventLogSources">Event log Sources</param>
    internal void SetEventLogSources2(string agentVersion, EventLogSources eventLogSources)
    {
        // Sends event log sources. SetAllEventLogSources2 below sends the same type to a separate
        // full-list operation.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetEventLogSources(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSources);
            });
            return;
        }

        this.GetServerClient().SetEventLogSources(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSources);
    }

    /// <summary>
    /// Set All Event Log Sources
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eventLogSources">Event log Sources</param>
    internal void SetAllEventLogSources2(string agentVersion, EventLogSources eventLogSources)
    {
        // Full-list counterpart of SetEventLogSources2, with the same secure-or-plain routing and
        // the same credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAllEventLogSources(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSources);
            });
            return;
        }

        this.GetServerClient().SetAllEventLogSources(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSources);
    }

    /// <summary>
    /// Set Event Log Items
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eventLogSource">Event log source</param>
    /// <param name="eventLogName">Event log name</param>
    /// <param name="maxEvents">Max events</param>
    /// <param name="eventLogItems">Event log items</param>
    internal void SetEventLogItems2(string agentVersion, string eventLogSource, string eventLogName, int maxEvents, EventLogItem[] eventLogItems)
    {
        // Sends the event log items of one source and log name. maxEvents is forwarded as given;
        // this method neither trims the array to it nor checks it.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetEventLogItems(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, maxEvents, eventLogItems);
            });
            return;
        }

        this.GetServerClient().SetEventLogItems(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, maxEvents, eventLogItems);
    }

    /// <summary>
    /// Set Event Log Items By Type
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eventLogSource">Event log source</param>
    /// <param name="eventLogName">Event log name</param>
    /// <param name="maxEvents">Max events</param>
    /// <param name="includeInformation">True if we include information items</param>
    /// <param name="includeWarning">True if we include warning items</param>
    /// <param name="includeError">True if we include error items</param>
    /// <param name="eventLogItems">Event log items</param>
    internal void SetEventLogItemsByType2(string agentVersion, string eventLogSource, string eventLogName, int maxEvents, bool includeInformation, bool includeWarning, bool includeError, EventLogItem[] eventLogItems)
    {
        // Like SetEventLogItems2, plus three type flags. The flags are only forwarded; the array
        // is not filtered by them here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetEventLogItemsByType(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, maxEvents, includeInformation, includeWarning, includeError, eventLogItems);
            });
            return;
        }

        this.GetServerClient().SetEventLogItemsByType(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, maxEvents, includeInformation, includeWarning, includeError, eventLogItems);
    }

    /// <summary>
    /// Set Event Log Item Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eventLogSource">Event log source</param>
    /// <param name="eventLogName">Event log name</param>
    /// <param name="index">Event index</param>
    /// <param name="eventLogItemDetails">Event log item details</param>
    internal void SetEventLogItemDetails2(string agentVersion, string eventLogSource, string eventLogName, int index, EventLogItemDetails eventLogItemDetails)
    {
        // Sends the details of the event at index within the named source and log. The index is
        // forwarded without a range check.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetEventLogItemDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, index, eventLogItemDetails);
            });
            return;
        }

        this.GetServerClient().SetEventLogItemDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eventLogSource, eventLogName, index, eventLogItemDetails);
    }

    /// <summary>
    /// Set CPU History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="cpuHistory">CPU History</param>
    internal void SetCPUHistory2(string agentVersion, CPUHistory cpuHistory)
    {
        // Sends CPU history. Both branches call synchronously, so the method returns only after
        // the service replies or the call throws.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetCPUHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, cpuHistory);
            });
            return;
        }

        this.GetServerClient().SetCPUHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, cpuHistory);
    }

    /// <summary>
    /// Set Memory History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="memoryHistory">Memory History</param>
    internal void SetMemoryHistory2(string agentVersion, MemoryHistory memoryHistory)
    {
        // Memory history counterpart of SetCPUHistory2, routed the same way and sent with the same
        // credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetMemoryHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, memoryHistory);
            });
            return;
        }

        this.GetServerClient().SetMemoryHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, memoryHistory);
    }

    /// <summary>
    /// Set Network History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="networkHistory">Network History</param>
    internal void SetNetworkHistory2(string agentVersion, NetworkHistory networkHistory)
    {
        // Network history counterpart of SetCPUHistory2. A first call in secure mode builds and
        // opens the secure client.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetNetworkHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, networkHistory);
            });
            return;
        }

        this.GetServerClient().SetNetworkHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, networkHistory);
    }

    /// <summary>
    /// Set Ping Histories.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="pingHistories">Ping Histories</param>
    public void SetPingHistories2(string agentVersion, PingHistory[] pingHistories)
    {
        // Sends an array of ping histories in one call; SetPingHistory below sends a single
        // history. The array is forwarded as it is, whether empty or null.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPingHistories(this._accountUsername, this.GetAccountPassword(), agentVersion, pingHistories);
            });
            return;
        }

        this.GetServerClient().SetPingHistories(this._accountUsername, this.GetAccountPassword(), agentVersion, pingHistories);
    }

    /// <summary>
    /// Set Ping History.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="pingHistory">Ping History</param>
    public void SetPingHistory(string agentVersion, PingHistory pingHistory)
    {
        // Single-history variant of SetPingHistories2. With the secure flag set, a resync fault
        // updates the sync counters and is then rethrown.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPingHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, pingHistory);
            });
            return;
        }

        this.GetServerClient().SetPingHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, pingHistory);
    }

    /// <summary>
    /// Set Port Statuses.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="portStatuses">Port Statuses</param>
    public void SetPortStatuses(string agentVersion, PortStatuses portStatuses)
    {
        // Reports port statuses. On the secure path, the secure client is built on first use, so
        // an https address is needed in that mode.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPortStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, portStatuses);
            });
            return;
        }

        this.GetServerClient().SetPortStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, portStatuses);
    }

    /// <summary>
    /// Report Agent errors
    /// </summary>
    /// <param name="agentError">Agent errors</param>
    internal void ReportErrors2(ErrorType agentError)
    {
        // ServerService.ServerClient
        this.GetServerClient().ReportErrors(this._accountUsername, this.GetAccountPassword(), agentError);
    }

    /// <summary>
    /// Set IIS Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="iisDetails">IIS Details</param>
    internal void SetIISDetails2(string agentVersion, IISDetails iisDetails)
    {
        // Sends web server details. On a resync fault from the secure path, the reason is traced,
        // the sync counters in RuntimeSettings are updated, and the fault is rethrown to the
        // caller.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetIISDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, iisDetails);
            });
            return;
        }

        this.GetServerClient().SetIISDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, iisDetails);
    }

    /// <summary>
    /// Set IIS WebSites
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="iisWebSites">IIS websites</param>
    internal void SetIISWebSites2(string agentVersion, IISWebSites iisWebSites)
    {
        // Sends the web site list with the same routing. Token-based instances send null
        // credentials, and the JWT header carries the identity where a token exists.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetIISWebSites(this._accountUsername, this.GetAccountPassword(), agentVersion, iisWebSites);
            });
            return;
        }

        this.GetServerClient().SetIISWebSites(this._accountUsername, this.GetAccountPassword(), agentVersion, iisWebSites);
    }

    /// <summary>
    /// Set IIS Application pools
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="iisApplicationPools">IIS Application pools</param>
    internal void SetIISApplicationPools2(string agentVersion, IISApplicationPools iisApplicationPools)
    {
        // Sends the application pool list. A null list is passed through as null to whichever
        // service is chosen.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetIISApplicationPools(this._accountUsername, this.GetAccountPassword(), agentVersion, iisApplicationPools);
            });
            return;
        }

        this.GetServerClient().SetIISApplicationPools(this._accountUsername, this.GetAccountPassword(), agentVersion, iisApplicationPools);
    }

    /// <summary>
    /// Set ADDetails for an computer
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="AD">AD Information</param>
    internal void SetADDetails2(string agentVersion, ADDetails AD)
    {
        // Sends directory details. The parameter AD is used as named in both branches.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, AD);
            });
            return;
        }

        this.GetServerClient().SetADDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, AD);
    }

    /// <summary>
    /// Set AD User for an computer
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adUser">AD User Information</param>
    internal void SetADUser2(string agentVersion, ADUser adUser)
    {
        // Sends one directory user. The early return after the secure call keeps the plain path
        // from running as well.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADUser(this._accountUsername, this.GetAccountPassword(), agentVersion, adUser);
            });
            return;
        }

        this.GetServerClient().SetADUser(this._accountUsername, this.GetAccountPassword(), agentVersion, adUser);
    }

    /// <summary>
    /// Set AD User Groups for an computer
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adUserGroups">AD User Groups Information</param>
    internal void SetADUserGroups2(string agentVersion, ADUserGroups adUserGroups)
    {
        // Sends one user's group memberships. As with the other reports, the plain path reuses the
        // cached SOAP client after its first build.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADUserGroups(this._accountUsername, this.GetAccountPassword(), agentVersion, adUserGroups);
            });
            return;
        }

        this.GetServerClient().SetADUserGroups(this._accountUsername, this.GetAccountPassword(), agentVersion, adUserGroups);
    }

    /// <summary>
    /// Set AD User Search for an computer
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adUserSearchResult">AD User Search Result Information</param>
    internal void SetADUserSearchResult2(string agentVersion, ADUserSearchResult adUserSearchResult)
    {
        // Sends a user search result. Exceptions from the chosen service reach the caller
        // unchanged, except that a secure resync fault updates the sync state first.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADUserSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, adUserSearchResult);
            });
            return;
        }

        this.GetServerClient().SetADUserSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, adUserSearchResult);
    }

    /// <summary>
    /// Set AD User Locked Users for an computer
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adLockedUsers">AD Locked Users Result Information</param>
    internal void SetADLockedUsers2(string agentVersion, ADLockedUsers adLockedUsers)
    {
        // Sends the locked-out user list, routed by the readonly secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADLockedUsers(this._accountUsername, this.GetAccountPassword(), agentVersion, adLockedUsers);
            });
            return;
        }

        this.GetServerClient().SetADLockedUsers(this._accountUsername, this.GetAccountPassword(), agentVersion, adLockedUsers);
    }

    /// <summary>
    /// Set AD Group
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adGroup">AD Group Information</param>
    internal void SetADGroup2(string agentVersion, ADGroup adGroup)
    {
        // Sends one directory group. GetAccountPassword runs at send time, inside the lambda on
        // the secure path.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADGroup(this._accountUsername, this.GetAccountPassword(), agentVersion, adGroup);
            });
            return;
        }

        this.GetServerClient().SetADGroup(this._accountUsername, this.GetAccountPassword(), agentVersion, adGroup);
    }

    /// <summary>
    /// Set AD Group Search
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="adGroupSearchResult">AD Group Search Result Information</param>
    internal void SetADGroupSearchResult2(string agentVersion, ADGroupSearchResult adGroupSearchResult)
    {
        // Sends a group search result using the same routing as the other directory reports above.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetADGroupSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, adGroupSearchResult);
            });
            return;
        }

        this.GetServerClient().SetADGroupSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, adGroupSearchResult);
    }

    /// <summary>
    /// Set PC Configuration
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="configuration">PC Configuration</param>
    /// <param name="activeConfigurationOnly">True if only the active configuration is sent</param>
    internal void SetPCConfiguration(string agentVersion, PCConfiguration configuration, bool activeConfigurationOnly)
    {
        // Either include flag switches to the operation that takes parameters; otherwise the plain
        // XML operation is used. For example, IncludeProxySettings false with
        // IncludeAgentSettingsProtectionPassword true selects the parameters call, with
        // ActiveConfigurationOnly copied from the argument. The configuration is serialized by
        // ConfigurationToXml in whichever branch runs.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                // Inside the secure lambda, return leaves only the lambda. The outer return after
                // RunSecureServerServiceOperation is what skips the plain path.
                if (configuration.IncludeProxySettings || configuration.IncludeAgentSettingsProtectionPassword)
                {
                    secureServer.SetPCConfigurationXmlWithParameters(this._accountUsername, this.GetAccountPassword(), agentVersion, PCConfiguration.ConfigurationToXml(configuration), new PCConfigurationXmlParameters { ActiveConfigurationOnly = activeConfigurationOnly, IncludeAgentProxySettings = configuration.IncludeProxySettings, IncludeAgentSettingsProtectionPassword = configuration.IncludeAgentSettingsProtectionPassword });
                    return;
                }

                secureServer.SetPCConfigurationXml(this._accountUsername, this.GetAccountPassword(), agentVersion, PCConfiguration.ConfigurationToXml(configuration));
            });
            return;
        }

        // The plain path makes the same decision. activeConfigurationOnly is sent only by the
        // parameters call; the plain XML call has no argument for it.
        if (configuration.IncludeProxySettings || configuration.IncludeAgentSettingsProtectionPassword)
        {
            this.GetServerClient().SetPCConfigurationXmlWithParameters(this._accountUsername, this.GetAccountPassword(), agentVersion, PCConfiguration.ConfigurationToXml(configuration), new PCConfigurationXmlParameters { ActiveConfigurationOnly = activeConfigurationOnly, IncludeAgentProxySettings = configuration.IncludeProxySettings, IncludeAgentSettingsProtectionPassword = configuration.IncludeAgentSettingsProtectionPassword });
            return;
        }

        this.GetServerClient().SetPCConfigurationXml(this._accountUsername, this.GetAccountPassword(), agentVersion, PCConfiguration.ConfigurationToXml(configuration));
    }

    /// <summary>
    /// Set Folder Content
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="folderContent">Folder Content</param>
    internal void SetFolderContent2(string agentVersion, FolderContent folderContent)
    {
        // Sends a folder listing. SetFolderContentV22 sends the V2 listing type through the V2
        // operation.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetFolderContent(this._accountUsername, this.GetAccountPassword(), agentVersion, folderContent);
            });
            return;
        }

        this.GetServerClient().SetFolderContent(this._accountUsername, this.GetAccountPassword(), agentVersion, folderContent);
    }

    /// <summary>
    /// Set Folder Content V2
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="folderContent">Folder Content</param>
    internal void SetFolderContentV22(string agentVersion, FolderContentV2 folderContent)
    {
        // V2 folder listing, sent to the V2 operation on whichever service the secure flag
        // selects.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetFolderContentV2(this._accountUsername, this.GetAccountPassword(), agentVersion, folderContent);
            });
            return;
        }

        this.GetServerClient().SetFolderContentV2(this._accountUsername, this.GetAccountPassword(), agentVersion, folderContent);
    }

    /// <summary>
    /// Set File Content
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="fileContent">File Content</param>
    internal void SetFileContent2(string agentVersion, FileContent fileContent)
    {
        // Sends file content in one SOAP call with the account credentials. The content is
        // forwarded without a size check here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetFileContent(this._accountUsername, this.GetAccountPassword(), agentVersion, fileContent);
            });
            return;
        }

        this.GetServerClient().SetFileContent(this._accountUsername, this.GetAccountPassword(), agentVersion, fileContent);
    }

    /// <summary>
    /// Send Diagnostic Logs Package
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="packageName">Package name</param>
    /// <param name="fileContent">Package content</param>
    internal void SendDiagnosticLogsPackage2(string agentVersion, string packageName, FileContent fileContent)
    {
        // Uploads a diagnostic log package in a single call, with packageName and the content as
        // separate arguments.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SendDiagnosticLogsPackage(this._accountUsername, this.GetAccountPassword(), agentVersion, packageName, fileContent);
            });
            return;
        }

        this.GetServerClient().SendDiagnosticLogsPackage(this._accountUsername, this.GetAccountPassword(), agentVersion, packageName, fileContent);
    }

    /// <summary>
    /// Set File Tail
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="fileTail">File Tail</param>
    internal void SetFileTail2(string agentVersion, FileTail fileTail)
    {
        // Sends a file tail result. A first send in either mode builds that mode's client, and
        // later sends reuse it.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetFileTail(this._accountUsername, this.GetAccountPassword(), agentVersion, fileTail);
            });
            return;
        }

        this.GetServerClient().SetFileTail(this._accountUsername, this.GetAccountPassword(), agentVersion, fileTail);
    }

    /// <summary>
    /// Set Windows Updates Status
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wuStatus">Windows Updates Status</param>
    internal void SetWUUpdatesStatus2(string agentVersion, WUStatus wuStatus)
    {
        // Reports the update status using the same secure-or-plain routing as the other reports.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWUUpdatesStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, wuStatus);
            });
            return;
        }

        this.GetServerClient().SetWUUpdatesStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, wuStatus);
    }

    /// <summary>
    /// Save Windows Updates
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="availableUpdates">Available Updates</param>
    /// <param name="installedUpdates">Installed Updates</param>
    internal void SaveWindowsUpdates2(string agentVersion, AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates)
    {
        // Sends the available and installed update arrays together in one call. Either array is
        // forwarded unchanged, including when empty or null.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SaveWindowsUpdates(this._accountUsername, this.GetAccountPassword(), agentVersion, availableUpdates, installedUpdates);
            });
            return;
        }

        this.GetServerClient().SaveWindowsUpdates(this._accountUsername, this.GetAccountPassword(), agentVersion, availableUpdates, installedUpdates);
    }

    /// <summary>
    /// Set Exchange Servers
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="exchangeServers">Exchange Servers</param>
    internal void SetExchangeServers2(string agentVersion, ExchangeServers exchangeServers)
    {
        // Sends the mail server list. The secure path's lambda captures the argument and runs
        // synchronously before the method returns.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeServers(this._accountUsername, this.GetAccountPassword(), agentVersion, exchangeServers);
            });
            return;
        }

        this.GetServerClient().SetExchangeServers(this._accountUsername, this.GetAccountPassword(), agentVersion, exchangeServers);
    }

    /// <summary>
    /// Set Exchange Mailboxes
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="mailboxes">Exchange Mailboxes Search Result</param>
    internal void SetExchangeMailboxes2(string agentVersion, ExchangeMailboxesSearchResult mailboxes)
    {
        // Sends a mailbox search result, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeMailboxes(this._accountUsername, this.GetAccountPassword(), agentVersion, mailboxes);
            });
            return;
        }

        this.GetServerClient().SetExchangeMailboxes(this._accountUsername, this.GetAccountPassword(), agentVersion, mailboxes);
    }

    /// <summary>
    /// Set Exchange Mailbox
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="mailbox">Exchange Mailbox</param>
    internal void SetExchangeMailbox2(string agentVersion, ExchangeMailbox mailbox)
    {
        // Sends one mailbox. Token-based instances send null username and password.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeMailbox(this._accountUsername, this.GetAccountPassword(), agentVersion, mailbox);
            });
            return;
        }

        this.GetServerClient().SetExchangeMailbox(this._accountUsername, this.GetAccountPassword(), agentVersion, mailbox);
    }

    /// <summary>
    /// Set Exchange Mailbox Statistics
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="statistics">Exchange Mailbox Statistics</param>
    internal void SetExchangeMailboxStatistics2(string agentVersion, ExchangeMailboxStatistics statistics)
    {
        // Sends mailbox statistics. Failures on either path surface to the caller as exceptions.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeMailboxStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, statistics);
            });
            return;
        }

        this.GetServerClient().SetExchangeMailboxStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, statistics);
    }

    /// <summary>
    /// Set Exchange Mailbox MAPI Connectivity
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="connectivity">Exchange Mailbox MAPI Connectivity</param>
    internal void SetExchangeMailboxMAPIConnectivity2(string agentVersion, ExchangeMailboxMAPIConnectivity connectivity)
    {
        // Sends a mailbox connectivity test result with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeMailboxMAPIConnectivity(this._accountUsername, this.GetAccountPassword(), agentVersion, connectivity);
            });
            return;
        }

        this.GetServerClient().SetExchangeMailboxMAPIConnectivity(this._accountUsername, this.GetAccountPassword(), agentVersion, connectivity);
    }

    /// <summary>
    /// Set Exchange Active Queues
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="queues">Exchange Queues</param>
    internal void SetExchangeActiveQueues2(string agentVersion, ExchangeQueues queues)
    {
        // Sends the active queue list. The plain path builds and opens the SOAP client on first
        // use.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeActiveQueues(this._accountUsername, this.GetAccountPassword(), agentVersion, queues);
            });
            return;
        }

        this.GetServerClient().SetExchangeActiveQueues(this._accountUsername, this.GetAccountPassword(), agentVersion, queues);
    }

    /// <summary>
    /// Set Exchange Queue
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="queue">Exchange Queue</param>
    internal void SetExchangeQueue2(string agentVersion, ExchangeQueue queue)
    {
        // Sends one queue's data. The return after the secure call prevents a second send on the
        // plain client.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeQueue(this._accountUsername, this.GetAccountPassword(), agentVersion, queue);
            });
            return;
        }

        this.GetServerClient().SetExchangeQueue(this._accountUsername, this.GetAccountPassword(), agentVersion, queue);
    }

    /// <summary>
    /// Set Exchange Server Health
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="health">Exchange Server Health</param>
    internal void SetExchangeServerHealth2(string agentVersion, ExchangeServerHealth health)
    {
        // Sends server health data. A resync fault on the secure path is handled by
        // HandleResyncFault and then rethrown.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeServerHealth(this._accountUsername, this.GetAccountPassword(), agentVersion, health);
            });
            return;
        }

        this.GetServerClient().SetExchangeServerHealth(this._accountUsername, this.GetAccountPassword(), agentVersion, health);
    }

    /// <summary>
    /// Set Exchange Mailbox Protocols
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="protocols">Exchange Mailbox Protocols</param>
    internal void SetExchangeMailboxProtocols2(string agentVersion, ExchangeMailboxProtocols protocols)
    {
        // Sends mailbox protocol settings, routed like the other mail reports.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeMailboxProtocols(this._accountUsername, this.GetAccountPassword(), agentVersion, protocols);
            });
            return;
        }

        this.GetServerClient().SetExchangeMailboxProtocols(this._accountUsername, this.GetAccountPassword(), agentVersion, protocols);
    }

    /// <summary>
    /// Set Exchange Databases
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="databases">Exchange Databases</param>
    internal void SetExchangeDatabases2(string agentVersion, ExchangeDatabases databases)
    {
        // Sends the database list. The payload is forwarded without a null check.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeDatabases(this._accountUsername, this.GetAccountPassword(), agentVersion, databases);
            });
            return;
        }

        this.GetServerClient().SetExchangeDatabases(this._accountUsername, this.GetAccountPassword(), agentVersion, databases);
    }

    /// <summary>
    /// Set Exchange Database
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="database">Exchange Database</param>
    internal void SetExchangeDatabase2(string agentVersion, ExchangeDatabase database)
    {
        // Sends one database's data with the same credentials and routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeDatabase(this._accountUsername, this.GetAccountPassword(), agentVersion, database);
            });
            return;
        }

        this.GetServerClient().SetExchangeDatabase(this._accountUsername, this.GetAccountPassword(), agentVersion, database);
    }

    /// <summary>
    /// Set Exchange Replication Health Test Results
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="results">Exchange Replication Test Results</param>
    internal void SetExchangeReplicationHealthTestResults2(string agentVersion, ExchangeReplicationTestResults results)
    {
        // Sends replication health test results. The password is decoded from the SecureString on
        // each send.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeReplicationHealthTestResults(this._accountUsername, this.GetAccountPassword(), agentVersion, results);
            });
            return;
        }

        this.GetServerClient().SetExchangeReplicationHealthTestResults(this._accountUsername, this.GetAccountPassword(), agentVersion, results);
    }

    /// <summary>
    /// Set Exchange Server Transport Limits
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="limits">Exchange Server Transport Limits</param>
    internal void SetExchangeServerTransportLimits2(string agentVersion, ExchangeServerTransportLimits limits)
    {
        // Sends transport limits. The secure flag cannot change during the instance's lifetime, so
        // the same service always receives this report.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeServerTransportLimits(this._accountUsername, this.GetAccountPassword(), agentVersion, limits);
            });
            return;
        }

        this.GetServerClient().SetExchangeServerTransportLimits(this._accountUsername, this.GetAccountPassword(), agentVersion, limits);
    }

    /// <summary>
    /// Set Exchange Receive Connectors
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="connectors">Exchange Receive Connectors</param>
    internal void SetExchangeReceiveConnectors2(string agentVersion, ExchangeReceiveConnectors connectors)
    {
        // Sends the receive connector list; the single-connector variant follows.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeReceiveConnectors(this._accountUsername, this.GetAccountPassword(), agentVersion, connectors);
            });
            return;
        }

        this.GetServerClient().SetExchangeReceiveConnectors(this._accountUsername, this.GetAccountPassword(), agentVersion, connectors);
    }

    /// <summary>
    /// Set Exchange Receive Connector
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="connector">Exchange Receive Connector</param>
    internal void SetExchangeReceiveConnector2(string agentVersion, ExchangeReceiveConnector connector)
    {
        // Sends one receive connector, mirroring the list variant above.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeReceiveConnector(this._accountUsername, this.GetAccountPassword(), agentVersion, connector);
            });
            return;
        }

        this.GetServerClient().SetExchangeReceiveConnector(this._accountUsername, this.GetAccountPassword(), agentVersion, connector);
    }

    /// <summary>
    /// Set Exchange Send Connectors
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="connectors">Exchange Send Connectors</param>
    internal void SetExchangeSendConnectors2(string agentVersion, ExchangeSendConnectors connectors)
    {
        // Sends the send connector list; the single-connector variant follows.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeSendConnectors(this._accountUsername, this.GetAccountPassword(), agentVersion, connectors);
            });
            return;
        }

        this.GetServerClient().SetExchangeSendConnectors(this._accountUsername, this.GetAccountPassword(), agentVersion, connectors);
    }

    /// <summary>
    /// Set Exchange Send Connector
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="connector">Exchange Send Connector</param>
    internal void SetExchangeSendConnector2(string agentVersion, ExchangeSendConnector connector)
    {
        // Sends one send connector, with the same routing as the list variant.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetExchangeSendConnector(this._accountUsername, this.GetAccountPassword(), agentVersion, connector);
            });
            return;
        }

        this.GetServerClient().SetExchangeSendConnector(this._accountUsername, this.GetAccountPassword(), agentVersion, connector);
    }

    /// <summary>
    /// Returns the account password as plain text.
    /// </summary>
    /// <returns>The account password</returns>
    internal string GetAccountPassword()
    {
        // Returns null when no password is held, which is the case for every token-based instance
        // and after Dispose.
        if (this._accountPassword == null)
        {
            return null;
        }

        // The buffer is sized to the SecureString length, for example 8 characters for an
        // eight-character password.
        char[] chars = new char[this._accountPassword.Length];
        IntPtr pointer = IntPtr.Zero;
        try
        {
            // SecureStringToGlobalAllocUnicode decrypts into unmanaged memory. The finally block
            // zeroes and frees that copy even when Marshal.Copy throws.
            pointer = Marshal.SecureStringToGlobalAllocUnicode(this._accountPassword);
            chars = new char[this._accountPassword.Length];
            // Copies exactly Length UTF-16 characters. The terminating null that the marshaller
            // appends is not copied.
            Marshal.Copy(pointer, chars, 0, this._accountPassword.Length);
        }
        finally
        {
            // A zero pointer means the allocation never happened, so there is nothing to zero or
            // free.
            if (pointer != IntPtr.Zero)
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        // The result is a normal managed string, built anew on each call and kept until the
        // garbage collector reclaims it.
        return new string(chars);
    }

    /// <summary>
    /// Set All Performance Counter Categories
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="categories">Performance Counter Categories</param>
    internal void SetAllPerformanceCounterCategories2(string agentVersion, PerformanceCounterCategories categories)
    {
        // Sends every performance counter category. The narrower category, instance and counter
        // reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAllPerformanceCounterCategories(this._accountUsername, this.GetAccountPassword(), agentVersion, categories);
            });
            return;
        }

        this.GetServerClient().SetAllPerformanceCounterCategories(this._accountUsername, this.GetAccountPassword(), agentVersion, categories);
    }

    /// <summary>
    /// Set Performance Counter Instances
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="categoryName">Category name</param>
    /// <param name="instances">Performance Counter Instances</param>
    internal void SetPerformanceCounterInstances2(string agentVersion, string categoryName, PerformanceCounterInstances instances)
    {
        // Sends the instances of one category. categoryName is forwarded next to the instances
        // without being checked.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPerformanceCounterInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, categoryName, instances);
            });
            return;
        }

        this.GetServerClient().SetPerformanceCounterInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, categoryName, instances);
    }

    /// <summary>
    /// Set Performance Counters
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="categoryName">Category name</param>
    /// <param name="instanceName">Instance name</param>
    /// <param name="counters">Performance Counters</param>
    internal void SetPerformanceCounters2(string agentVersion, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters)
    {
        // Sends the counters of one category and instance pair. Both names are forwarded as given
        // to whichever service is selected.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPerformanceCounters(this._accountUsername, this.GetAccountPassword(), agentVersion, categoryName, instanceName, counters);
            });
            return;
        }

        this.GetServerClient().SetPerformanceCounters(this._accountUsername, this.GetAccountPassword(), agentVersion, categoryName, instanceName, counters);
    }

    /// <summary>
    /// Set Performance Counter Categories
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="categories">Counter Categories</param>
    internal void SetPerformanceCounterCategories2(string agentVersion, CounterCategories categories)
    {
        // Sends the selected counter categories, using the CounterCategories type rather than
        // PerformanceCounterCategories.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPerformanceCounterCategories(this._accountUsername, this.GetAccountPassword(), agentVersion, categories);
            });
            return;
        }

        this.GetServerClient().SetPerformanceCounterCategories(this._accountUsername, this.GetAccountPassword(), agentVersion, categories);
    }

    /// <summary>
    /// Set Performance Counter Category
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="category">Counter Category</param>
    internal void SetPerformanceCounterCategory2(string agentVersion, CounterCategory category)
    {
        // Sends one counter category with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPerformanceCounterCategory(this._accountUsername, this.GetAccountPassword(), agentVersion, category);
            });
            return;
        }

        this.GetServerClient().SetPerformanceCounterCategory(this._accountUsername, this.GetAccountPassword(), agentVersion, category);
    }

    /// <summary>
    /// Set Performance Counter History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="history">Counter History</param>
    internal void SetPerformanceCounterHistory2(string agentVersion, CounterHistory history)
    {
        // Sends counter history. On the secure path, the secure client is created on first use and
        // then cached.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPerformanceCounterHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, history);
            });
            return;
        }

        this.GetServerClient().SetPerformanceCounterHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, history);
    }

    /// <summary>
    /// Set Installed Applications
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="applications">Installed Applications</param>
    internal void SetInstalledApplications2(string agentVersion, InstalledApplications applications)
    {
        // Sends the installed application list. Token-based instances send null credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetInstalledApplications(this._accountUsername, this.GetAccountPassword(), agentVersion, applications);
            });
            return;
        }

        this.GetServerClient().SetInstalledApplications(this._accountUsername, this.GetAccountPassword(), agentVersion, applications);
    }

    /// <summary>
    /// Set Installed Application Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Installed Application Details</param>
    internal void SetInstalledApplicationDetails2(string agentVersion, InstalledApplicationDetails details)
    {
        // Sends the details of one installed application, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetInstalledApplicationDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetInstalledApplicationDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Virtual Server
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="virtualServer">Virtual Server</param>
    internal void SetVirtualServer2(string agentVersion, VirtualServer virtualServer)
    {
        // Sends virtual server data. The secure call returns before the plain path can run.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVirtualServer(this._accountUsername, this.GetAccountPassword(), agentVersion, virtualServer);
            });
            return;
        }

        this.GetServerClient().SetVirtualServer(this._accountUsername, this.GetAccountPassword(), agentVersion, virtualServer);
    }

    /// <summary>
    /// Send Agent Data
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="dataPacket">Data Packet</param>
    internal void SendAgentData2(string agentVersion, DataPacketDto dataPacket)
    {
        // Sends a generic data packet DTO, forwarded unchanged to the selected service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SendAgentData(this._accountUsername, this.GetAccountPassword(), agentVersion, dataPacket);
            });
            return;
        }

        this.GetServerClient().SendAgentData(this._accountUsername, this.GetAccountPassword(), agentVersion, dataPacket);
    }

    /// <summary>
    /// Set Virtual Machine Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Virtual Machine Details</param>
    internal void SetVirtualMachineDetails2(string agentVersion, VirtualMachineDetails details)
    {
        // Sends virtual machine details. Exceptions propagate to the caller after any resync
        // handling.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVirtualMachineDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetVirtualMachineDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Virtual Machine Replication Statuses
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="statuses">Virtual Machine Replication Statuses</param>
    internal void SetVirtualMachineReplicationStatuses2(string agentVersion, VirtualMachineReplicationStatuses statuses)
    {
        // Sends virtual machine replication statuses with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVirtualMachineReplicationStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, statuses);
            });
            return;
        }

        this.GetServerClient().SetVirtualMachineReplicationStatuses(this._accountUsername, this.GetAccountPassword(), agentVersion, statuses);
    }

    /// <summary>
    /// Set Printers
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="printers">Printers</param>
    internal void SetPrinters2(string agentVersion, Printers printers)
    {
        // Sends the printer list, using the cached client of the selected service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPrinters(this._accountUsername, this.GetAccountPassword(), agentVersion, printers);
            });
            return;
        }

        this.GetServerClient().SetPrinters(this._accountUsername, this.GetAccountPassword(), agentVersion, printers);
    }

    /// <summary>
    /// Set Printer Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Printer Details</param>
    internal void SetPrinterDetails2(string agentVersion, PrinterDetails details)
    {
        // Sends the details of one printer.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPrinterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetPrinterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Screens
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="screens">Screens</param>
    internal void SetScreens2(string agentVersion, Screens screens)
    {
        // Sends the screen list. The password is read inside the lambda on the secure path.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetScreens(this._accountUsername, this.GetAccountPassword(), agentVersion, screens);
            });
            return;
        }

        this.GetServerClient().SetScreens(this._accountUsername, this.GetAccountPassword(), agentVersion, screens);
    }

    /// <summary>
    /// Set Screen Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Screen Details</param>
    internal void SetScreenDetails2(string agentVersion, ScreenDetails details)
    {
        // Sends the details of one screen with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetScreenDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetScreenDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Webcam Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Webcam Details</param>
    internal void SetWebcamDetails2(string agentVersion, WebcamDetails details)
    {
        // Sends webcam details. The plain path builds the SOAP client on first use.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWebcamDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetWebcamDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set VMware Topology
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="topology">VMware Topology</param>
    internal void SetVMwareTopology2(string agentVersion, VMwareTopology topology)
    {
        // Sends the virtualization topology. The more detailed datacenter, cluster, host and
        // machine reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareTopology(this._accountUsername, this.GetAccountPassword(), agentVersion, topology);
            });
            return;
        }

        this.GetServerClient().SetVMwareTopology(this._accountUsername, this.GetAccountPassword(), agentVersion, topology);
    }

    /// <summary>
    /// Set VMware Datacenter Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">VMware Datacenter Details</param>
    internal void SetVMwareDatacenterDetails2(string agentVersion, VMwareDatacenterDetails details)
    {
        // Sends datacenter details, routed by the readonly secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareDatacenterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetVMwareDatacenterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set VMware Cluster Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">VMware Cluster Details</param>
    internal void SetVMwareClusterDetails2(string agentVersion, VMwareClusterDetails details)
    {
        // Sends cluster details. The secure path handles a resync fault before rethrowing it.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareClusterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetVMwareClusterDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set VMware Host Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">VMware Host Details</param>
    internal void SetVMwareHostDetails2(string agentVersion, VMwareHostDetails details)
    {
        // Sends host details with the same routing and credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareHostDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetVMwareHostDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set VMware Virtual Machine Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">VMware Virtual Machine Details</param>
    internal void SetVMwareVirtualMachineDetails2(string agentVersion, VMwareVirtualMachineDetails details)
    {
        // Sends virtual machine details for the virtualization platform.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareVirtualMachineDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetVMwareVirtualMachineDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set VMware Virtual Machine Snapshots
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="snapshots">VMware Virtual Machine Snapshots</param>
    internal void SetVMwareVirtualMachineSnapshots2(string agentVersion, VMwareVirtualMachineSnapshots snapshots)
    {
        // Sends the snapshot list of a virtual machine.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareVirtualMachineSnapshots(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshots);
            });
            return;
        }

        this.GetServerClient().SetVMwareVirtualMachineSnapshots(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshots);
    }

    /// <summary>
    /// Set VMware Virtual Machine Snapshot Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="snapshot">VMware Virtual Machine Snapshot</param>
    internal void SetVMwareVirtualMachineSnapshotDetails2(string agentVersion, VMwareVirtualMachineSnapshot snapshot)
    {
        // Sends the details of one snapshot. The type is the single-snapshot type, not the list
        // type.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareVirtualMachineSnapshotDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshot);
            });
            return;
        }

        this.GetServerClient().SetVMwareVirtualMachineSnapshotDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshot);
    }

    /// <summary>
    /// Set VMware Events
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="events">VMware Events</param>
    internal void SetVMwareEvents2(string agentVersion, VMwareEvents events)
    {
        // Sends platform events; the payload is forwarded unchanged.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareEvents(this._accountUsername, this.GetAccountPassword(), agentVersion, events);
            });
            return;
        }

        this.GetServerClient().SetVMwareEvents(this._accountUsername, this.GetAccountPassword(), agentVersion, events);
    }

    /// <summary>
    /// Set VMware Alarms
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="alarms">VMware Alarms</param>
    internal void SetVMwareAlarms2(string agentVersion, VMwareAlarms alarms)
    {
        // Sends platform alarms using the same secure-or-plain routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareAlarms(this._accountUsername, this.GetAccountPassword(), agentVersion, alarms);
            });
            return;
        }

        this.GetServerClient().SetVMwareAlarms(this._accountUsername, this.GetAccountPassword(), agentVersion, alarms);
    }

    /// <summary>
    /// Set VMware Search Result
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="searchResult">VMware Search Result</param>
    internal void SetVMwareSearchResult2(string agentVersion, VMwareSearchResult searchResult)
    {
        // Sends a platform search result. The early return stops a duplicate send.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetVMwareSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, searchResult);
            });
            return;
        }

        this.GetServerClient().SetVMwareSearchResult(this._accountUsername, this.GetAccountPassword(), agentVersion, searchResult);
    }

    /// <summary>
    /// Set XenServer Hosts
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="hosts">XenServer Hosts</param>
    internal void SetXenServerHosts2(string agentVersion, XenServerHosts hosts)
    {
        // Sends the host list of the second hypervisor family handled here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetXenServerHosts(this._accountUsername, this.GetAccountPassword(), agentVersion, hosts);
            });
            return;
        }

        this.GetServerClient().SetXenServerHosts(this._accountUsername, this.GetAccountPassword(), agentVersion, hosts);
    }

    /// <summary>
    /// Set XenServer VMs
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="vms">XenServer VMs</param>
    internal void SetXenServerVMs2(string agentVersion, XenServerVMs vms)
    {
        // Sends that family's virtual machine list.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetXenServerVMs(this._accountUsername, this.GetAccountPassword(), agentVersion, vms);
            });
            return;
        }

        this.GetServerClient().SetXenServerVMs(this._accountUsername, this.GetAccountPassword(), agentVersion, vms);
    }

    /// <summary>
    /// Set XenServer Host Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">XenServer Host Details</param>
    internal void SetXenServerHostDetails2(string agentVersion, XenServerHostDetails details)
    {
        // Sends the details of one host with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetXenServerHostDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetXenServerHostDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set XenServer VM Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">XenServer VM Details</param>
    internal void SetXenServerVMDetails2(string agentVersion, XenServerVMDetails details)
    {
        // Sends the details of one virtual machine.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetXenServerVMDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetXenServerVMDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set XenServer VM Snapshots
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="snapshots">XenServer VM Snapshots</param>
    internal void SetXenServerVMSnapshots2(string agentVersion, XenServerVMSnapshots snapshots)
    {
        // Sends virtual machine snapshots. A token-based instance sends null username and
        // password.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetXenServerVMSnapshots(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshots);
            });
            return;
        }

        this.GetServerClient().SetXenServerVMSnapshots(this._accountUsername, this.GetAccountPassword(), agentVersion, snapshots);
    }

    /// <summary>
    /// Set Azure Subscriptions
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="subscriptions">Azure Subscriptions</param>
    internal void SetAzureSubscriptions2(string agentVersion, AzureSubscriptions subscriptions)
    {
        // Sends the cloud subscription list. The overview, details and instance reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAzureSubscriptions(this._accountUsername, this.GetAccountPassword(), agentVersion, subscriptions);
            });
            return;
        }

        this.GetServerClient().SetAzureSubscriptions(this._accountUsername, this.GetAccountPassword(), agentVersion, subscriptions);
    }

    /// <summary>
    /// Set Azure Subscription Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="overview">Azure Subscription Overview</param>
    internal void SetAzureSubscriptionOverview2(string agentVersion, AzureSubscriptionOverview overview)
    {
        // Sends one subscription's overview, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAzureSubscriptionOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
            });
            return;
        }

        this.GetServerClient().SetAzureSubscriptionOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
    }

    /// <summary>
    /// Set Azure Subscription Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Azure Subscription Details</param>
    internal void SetAzureSubscriptionDetails2(string agentVersion, AzureSubscriptionDetails details)
    {
        // Sends subscription details using the same credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAzureSubscriptionDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetAzureSubscriptionDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Azure Virtual Machines Instances
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="instances">Azure Virtual Machine Instances</param>
    internal void SetAzureVirtualMachinesInstances2(string agentVersion, AzureVirtualMachineInstances instances)
    {
        // Sends virtual machine instances. The method name says "Machines" while the payload type
        // says "Machine"; both are used as they stand.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAzureVirtualMachinesInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, instances);
            });
            return;
        }

        this.GetServerClient().SetAzureVirtualMachinesInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, instances);
    }

    /// <summary>
    /// Set Azure Virtual Machine Instance Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Azure Virtual Machine Instance Details</param>
    internal void SetAzureVirtualMachineInstanceDetails2(string agentVersion, AzureVirtualMachineInstanceDetails details)
    {
        // Sends the details of one instance.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAzureVirtualMachineInstanceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetAzureVirtualMachineInstanceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Amazon Regions
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="regions">Amazon Regions</param>
    internal void SetAmazonRegions2(string agentVersion, AmazonRegions regions)
    {
        // Sends the region list of the second cloud provider handled here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonRegions(this._accountUsername, this.GetAccountPassword(), agentVersion, regions);
            });
            return;
        }

        this.GetServerClient().SetAmazonRegions(this._accountUsername, this.GetAccountPassword(), agentVersion, regions);
    }

    /// <summary>
    /// Set Amazon Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="overview">Amazon Overview</param>
    internal void SetAmazonOverview2(string agentVersion, AmazonOverview overview)
    {
        // Sends that provider's overview with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
            });
            return;
        }

        this.GetServerClient().SetAmazonOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
    }

    /// <summary>
    /// Set Amazon Virtual Machines Instances
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="instances">Amazon Virtual Machine Instances</param>
    internal void SetAmazonVirtualMachinesInstances2(string agentVersion, AmazonVirtualMachineInstances instances)
    {
        // Sends the virtual machine instances of that provider.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonVirtualMachinesInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, instances);
            });
            return;
        }

        this.GetServerClient().SetAmazonVirtualMachinesInstances(this._accountUsername, this.GetAccountPassword(), agentVersion, instances);
    }

    /// <summary>
    /// Set Amazon Virtual Machine Instance Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Amazon Virtual Machine Instance Details</param>
    internal void SetAmazonVirtualMachineInstanceDetails2(string agentVersion, AmazonVirtualMachineInstanceDetails details)
    {
        // Sends the details of one instance, forwarded unchanged.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonVirtualMachineInstanceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetAmazonVirtualMachineInstanceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set Amazon Alarms
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="alarms">Amazon Alarms</param>
    internal void SetAmazonAlarms2(string agentVersion, AmazonAlarms alarms)
    {
        // Sends the alarm list. A resync fault on the secure path updates the sync state before it
        // is rethrown.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonAlarms(this._accountUsername, this.GetAccountPassword(), agentVersion, alarms);
            });
            return;
        }

        this.GetServerClient().SetAmazonAlarms(this._accountUsername, this.GetAccountPassword(), agentVersion, alarms);
    }

    /// <summary>
    /// Set Amazon Alarm Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="details">Amazon Alarm Details</param>
    internal void SetAmazonAlarmDetails2(string agentVersion, AmazonAlarmDetails details)
    {
        // Sends the details of one alarm.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAmazonAlarmDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
            });
            return;
        }

        this.GetServerClient().SetAmazonAlarmDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, details);
    }

    /// <summary>
    /// Set SNMP Agents
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="agents">SNMP Agents</param>
    internal void SetSNMPAgents2(string agentVersion, SNMPAgents agents)
    {
        // Sends the SNMP agent list, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSNMPAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, agents);
            });
            return;
        }

        this.GetServerClient().SetSNMPAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, agents);
    }

    /// <summary>
    /// Set SNMP Agent Variables
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="variables">SNMP Agent Variables</param>
    public void SetSNMPAgentVariables(string agentVersion, SNMPAgentVariables variables)
    {
        // Sends the variables read from an SNMP agent. This method is public and has no "2"
        // suffix, unlike most report methods here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSNMPAgentVariables(this._accountUsername, this.GetAccountPassword(), agentVersion, variables);
            });
            return;
        }

        this.GetServerClient().SetSNMPAgentVariables(this._accountUsername, this.GetAccountPassword(), agentVersion, variables);
    }

    /// <summary>
    /// Set SNMP Notification Variables
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="variables">SNMP Agent Variables</param>
    public void SetSNMPNotificationVariables2(string agentVersion, SNMPAgentVariables variables)
    {
        // Sends SNMP notification variables using the same SNMPAgentVariables type as
        // SetSNMPAgentVariables, but to a separate operation.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSNMPNotificationVariables(this._accountUsername, this.GetAccountPassword(), agentVersion, variables);
            });
            return;
        }

        this.GetServerClient().SetSNMPNotificationVariables(this._accountUsername, this.GetAccountPassword(), agentVersion, variables);
    }

    /// <summary>
    /// Set Security
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="security">Security information</param>
    internal void SetSecurity2(string agentVersion, RalleZa.Types.Security security)
    {
        // Sends security information. The type is fully qualified as RalleZa.Types.Security in the
        // signature.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSecurity(this._accountUsername, this.GetAccountPassword(), agentVersion, security);
            });
            return;
        }

        this.GetServerClient().SetSecurity(this._accountUsername, this.GetAccountPassword(), agentVersion, security);
    }

    /// <summary>
    /// Set Windows Backup Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="overview">Windows Backup Overview</param>
    internal void SetWindowsBackupOverview2(string agentVersion, WinBackupOverview overview)
    {
        // Sends the backup overview. The job list follows with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWindowsBackupOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
            });
            return;
        }

        this.GetServerClient().SetWindowsBackupOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, overview);
    }

    /// <summary>
    /// Set Windows Backup Jobs
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="jobs">Windows Backup Jobs</param>
    internal void SetWindowsBackupJobs2(string agentVersion, WinBackupJobs jobs)
    {
        // Sends the backup jobs. The plain path builds the SOAP client when needed.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWindowsBackupJobs(this._accountUsername, this.GetAccountPassword(), agentVersion, jobs);
            });
            return;
        }

        this.GetServerClient().SetWindowsBackupJobs(this._accountUsername, this.GetAccountPassword(), agentVersion, jobs);
    }

    /// <summary>
    /// Set Assets
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="assets">Assets</param>
    internal void SetAssets2(string agentVersion, Assets assets)
    {
        // Sends asset data, forwarded unchanged to the selected service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAssets(this._accountUsername, this.GetAccountPassword(), agentVersion, assets);
            });
            return;
        }

        this.GetServerClient().SetAssets(this._accountUsername, this.GetAccountPassword(), agentVersion, assets);
    }

    /// <summary>
    /// Set SQL Server Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="dbServer">SQL Server Info</param>
    internal void SetSqlServerInfo2(string agentVersion, DbServer dbServer)
    {
        // Sends database server information. The database, table, log and query reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, dbServer);
            });
            return;
        }

        this.GetServerClient().SetSqlServerInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, dbServer);
    }

    /// <summary>
    /// Set SQL Server Databases
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="dbDatabases">SQL Server Databases</param>
    internal void SetSqlServerDatabases2(string agentVersion, DbDatabases dbDatabases)
    {
        // Sends the database list with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerDatabases(this._accountUsername, this.GetAccountPassword(), agentVersion, dbDatabases);
            });
            return;
        }

        this.GetServerClient().SetSqlServerDatabases(this._accountUsername, this.GetAccountPassword(), agentVersion, dbDatabases);
    }

    /// <summary>
    /// Set SQL Databases Tables
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="dbTables">SQL Server Tables</param>
    internal void SetSqlServerDatabaseTables2(string agentVersion, DbTables dbTables)
    {
        // Sends database tables. Token-based instances send null credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerDatabaseTables(this._accountUsername, this.GetAccountPassword(), agentVersion, dbTables);
            });
            return;
        }

        this.GetServerClient().SetSqlServerDatabaseTables(this._accountUsername, this.GetAccountPassword(), agentVersion, dbTables);
    }

    /// <summary>
    /// Set the Sql Server Logs
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlServerLogsData">Sql Server Logs</param>
    internal void SetSqlServerLog2(string agentVersion, SqlServerLogsData sqlServerLogsData)
    {
        // Sends the database server logs, routed by the readonly secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerLog(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerLogsData);
            });
            return;
        }

        this.GetServerClient().SetSqlServerLog(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerLogsData);
    }

    /// <summary>
    /// Set SQL Query Result
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlQueryResult">Sql Server Query Result</param>
    internal void SetSqlServerQueryResult2(string agentVersion, SqlQueryResult sqlQueryResult)
    {
        // Sends a query result. The result object is forwarded with no size check here.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerQueryResult(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlQueryResult);
            });
            return;
        }

        this.GetServerClient().SetSqlServerQueryResult(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlQueryResult);
    }

    /// <summary>
    /// Set SQL Server Agent Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlServerAgent">SQL Server Agent</param>
    internal void SetSqlServerAgentInfo2(string agentVersion, SqlServerAgent sqlServerAgent)
    {
        // Sends the job-agent information of the database server.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerAgentInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgent);
            });
            return;
        }

        this.GetServerClient().SetSqlServerAgentInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgent);
    }

    /// <summary>
    /// Set SQL Server Agent Job Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlServerAgentJob">SQL Server Agent Job Info</param>
    internal void SetSqlServerAgentJobInfo2(string agentVersion, SqlServerAgentJobInfo sqlServerAgentJob)
    {
        // Sends job information with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerAgentJobInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentJob);
            });
            return;
        }

        this.GetServerClient().SetSqlServerAgentJobInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentJob);
    }

    /// <summary>
    /// Set SQL Server Agent Logs
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlServerAgentLogs">SQL Server Agent log</param>
    internal void SetSqlServerAgentLog2(string agentVersion, SqlServerAgentLogsData sqlServerAgentLogs)
    {
        // Sends job-agent logs; the secure call returns before the plain path runs.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerAgentLog(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentLogs);
            });
            return;
        }

        this.GetServerClient().SetSqlServerAgentLog(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentLogs);
    }

    /// <summary>
    /// Set SQL Server Agent Job History Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlServerAgentJobsHistoryData">SQL Server Agent Job History</param>
    internal void SetSqlServerAgentJobHistoryInfo2(string agentVersion, SqlServerAgentJobsHistoryData sqlServerAgentJobsHistoryData)
    {
        // Sends job history data. Exceptions other than a resync fault propagate unchanged.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerAgentJobHistoryInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentJobsHistoryData);
            });
            return;
        }

        this.GetServerClient().SetSqlServerAgentJobHistoryInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlServerAgentJobsHistoryData);
    }

    /// <summary>
    /// Set the SQL Query Bookmarks
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sqlQueryBookmarks">Sql Query Bookmarks</param>
    internal void SetSqlServerQueryBookmarks2(string agentVersion, SqlQueryBookmarks sqlQueryBookmarks)
    {
        // Sends the stored query bookmarks.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSqlServerQueryBookmarks(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlQueryBookmarks);
            });
            return;
        }

        this.GetServerClient().SetSqlServerQueryBookmarks(this._accountUsername, this.GetAccountPassword(), agentVersion, sqlQueryBookmarks);
    }

    /// <summary>
    /// Register Computer Statistics
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="computerStatistics">Computer Statistics</param>
    internal void SetComputerStatistics2(string agentVersion, ComputerStatistics computerStatistics)
    {
        // Sends computer statistics. Both paths call synchronously.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetComputerStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, computerStatistics);
            });
            return;
        }

        this.GetServerClient().SetComputerStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, computerStatistics);
    }

    /// <summary>
    /// Register Report Statistics
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="reportStatistics">Report Statistics</param>
    internal void SetComputerReportStatistics2(string agentVersion, ReportStatistics reportStatistics)
    {
        // Sends report statistics with the same credentials and routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetComputerReportStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, reportStatistics);
            });
            return;
        }

        this.GetServerClient().SetComputerReportStatistics(this._accountUsername, this.GetAccountPassword(), agentVersion, reportStatistics);
    }

    /// <summary>
    /// Set User Chats
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="userChats">User Chats</param>
    internal void SetUserChats2(string agentVersion, UserChats userChats)
    {
        // Sends the chat list. The password is decoded at send time.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetUserChats(this._accountUsername, this.GetAccountPassword(), agentVersion, userChats);
            });
            return;
        }

        this.GetServerClient().SetUserChats(this._accountUsername, this.GetAccountPassword(), agentVersion, userChats);
    }

    /// <summary>
    /// Set User Chat Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="userChatDetails">User Chat Details</param>
    internal void SetUserChatDetails2(string agentVersion, UserChatDetails userChatDetails)
    {
        // Sends the details of one chat.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetUserChatDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, userChatDetails);
            });
            return;
        }

        this.GetServerClient().SetUserChatDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, userChatDetails);
    }

    /// <summary>
    /// Set Ping Responses
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="pingResponseResults">Ping Response Results</param>
    internal void SetPingResponses2(string agentVersion, PingResponseResults pingResponseResults)
    {
        // Sends ping response results, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPingResponses(this._accountUsername, this.GetAccountPassword(), agentVersion, pingResponseResults);
            });
            return;
        }

        this.GetServerClient().SetPingResponses(this._accountUsername, this.GetAccountPassword(), agentVersion, pingResponseResults);
    }

    /// <summary>
    /// Set Ping Response History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="pingResponseResultHistory">Ping Response Result History</param>
    internal void SetPingResponseHistory2(string agentVersion, PingResponseResultHistory pingResponseResultHistory)
    {
        // Sends ping response history. This is distinct from the ping history reports further up.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPingResponseHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, pingResponseResultHistory);
            });
            return;
        }

        this.GetServerClient().SetPingResponseHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, pingResponseResultHistory);
    }

    /// <summary>
    /// Set SSL Certificates
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="sslCertificates">Current SSL Certificates</param>
    internal void SetSSLCertificates2(string agentVersion, SSLCertificates sslCertificates)
    {
        // Sends SSL certificate data. On the secure path, the secure client is built on first use.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSSLCertificates(this._accountUsername, this.GetAccountPassword(), agentVersion, sslCertificates);
            });
            return;
        }

        this.GetServerClient().SetSSLCertificates(this._accountUsername, this.GetAccountPassword(), agentVersion, sslCertificates);
    }

    /// <summary>
    /// Set Web Urls
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="webUrls">Web Urls being Monitored</param>
    internal void SetUrls2(string agentVersion, WebUrls webUrls)
    {
        // Sends the monitored URL list.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetUrls(this._accountUsername, this.GetAccountPassword(), agentVersion, webUrls);
            });
            return;
        }

        this.GetServerClient().SetUrls(this._accountUsername, this.GetAccountPassword(), agentVersion, webUrls);
    }

    /// <summary>
    /// Set Url Response History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="webUrlResponseHistory">Web Url being Monitored Response History</param>
    internal void SetUrlResponseHistory2(string agentVersion, WebUrlResponseHistory webUrlResponseHistory)
    {
        // Sends the response history of monitored URLs with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetUrlResponseHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, webUrlResponseHistory);
            });
            return;
        }

        this.GetServerClient().SetUrlResponseHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, webUrlResponseHistory);
    }

    /// <summary>
    /// Set RD Agents
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="rdAgents">RD Agents</param>
    internal void SetRDAgents2(string agentVersion, RDAgents rdAgents)
    {
        // Sends RD agent data, forwarded unchanged.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetRDAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, rdAgents);
            });
            return;
        }

        this.GetServerClient().SetRDAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, rdAgents);
    }

    /// <summary>
    /// Set RD Scores
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="rdScores">RD Scores</param>
    internal void SetRDScores2(string agentVersion, RDScore[] rdScores)
    {
        // Sends an RDScore array. SetFileTransferScores2 sends the same element type, but with the
        // computer identifier in place of the agent version.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetRDScores(this._accountUsername, this.GetAccountPassword(), agentVersion, rdScores);
            });
            return;
        }

        this.GetServerClient().SetRDScores(this._accountUsername, this.GetAccountPassword(), agentVersion, rdScores);
    }

    /// <summary>
    /// Get Server Info for Account.
    /// </summary>
    /// <returns>Server Info</returns>
    internal ServerInfo GetServerInfoForAccount2()
    {
        // ServerService.ServerClient
        var client = this.GetServerClient();
        // Always uses the SOAP client, even when the secure flag is set, and returns the service
        // reply as it comes.
        return client.GetServerInfoForAccount(this._accountUsername, this.GetAccountPassword());
    }

    /// <summary>
    /// Set Plugin Page Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="pluginKey">Plugin Key</param>
    /// <param name="state">State</param>
    /// <param name="pluginPage">Plugin Page</param>
    internal void SetPluginPageDetails2(string agentVersion, string pluginKey, int state, PluginPage pluginPage)
    {
        // pluginKey and state are forwarded unchecked next to the page payload.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetPluginPageDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, pluginKey, state, pluginPage);
            });
            return;
        }

        this.GetServerClient().SetPluginPageDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, pluginKey, state, pluginPage);
    }

    /// <summary>
    /// Set SCOM Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomOverview">SCOM Overview of any SCOM infrastructure</param>
    internal void SetSCOMOverview2(string agentVersion, SCOMOverview scomOverview)
    {
        // Sends the overview of this monitoring integration. The alert, search, object and task
        // reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, scomOverview);
            });
            return;
        }

        this.GetServerClient().SetSCOMOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, scomOverview);
    }

    /// <summary>
    /// Set SCOM Alerts
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomAlerts">SCOM Alerts of any SCOM infrastructure</param>
    internal void SetSCOMAlerts2(string agentVersion, SCOMAlerts scomAlerts)
    {
        // Sends that integration's alerts with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMAlerts(this._accountUsername, this.GetAccountPassword(), agentVersion, scomAlerts);
            });
            return;
        }

        this.GetServerClient().SetSCOMAlerts(this._accountUsername, this.GetAccountPassword(), agentVersion, scomAlerts);
    }

    /// <summary>
    /// Set SCOM Search Results
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomSearchResults">SCOM Search Results of any SCOM infrastructure</param>
    internal void SetSCOMSearchResults2(string agentVersion, SCOMSearchResult scomSearchResults)
    {
        // Sends a search result. The early return stops a duplicate send.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMSearchResults(this._accountUsername, this.GetAccountPassword(), agentVersion, scomSearchResults);
            });
            return;
        }

        this.GetServerClient().SetSCOMSearchResults(this._accountUsername, this.GetAccountPassword(), agentVersion, scomSearchResults);
    }

    /// <summary>
    /// Set SCOM Monitored Object Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectDetails">SCOM Monitored Object Details of any SCOM infrastructure</param>
    internal void SetSCOMMonitoredObjectDetails2(string agentVersion, SCOMMonitoredObjectDetails scomMonitoredObjectDetails)
    {
        // Sends the details of one monitored object.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMMonitoredObjectDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectDetails);
            });
            return;
        }

        this.GetServerClient().SetSCOMMonitoredObjectDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectDetails);
    }

    /// <summary>
    /// Set SCOM Favorites
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomFavorites">SCOM Favorites of any SCOM infrastructure</param>
    internal void SetSCOMFavorites2(string agentVersion, SCOMFavorites scomFavorites)
    {
        // Sends the favorites list, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMFavorites(this._accountUsername, this.GetAccountPassword(), agentVersion, scomFavorites);
            });
            return;
        }

        this.GetServerClient().SetSCOMFavorites(this._accountUsername, this.GetAccountPassword(), agentVersion, scomFavorites);
    }

    /// <summary>
    /// Set SCOM Monitored Object Tasks
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectTasks">SCOM Monitored Object Tasks of any SCOM infrastructure</param>
    internal void SetSCOMMonitoredObjectTasks2(string agentVersion, SCOMMonitoredObjectTasks scomMonitoredObjectTasks)
    {
        // Sends the tasks of a monitored object.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMMonitoredObjectTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTasks);
            });
            return;
        }

        this.GetServerClient().SetSCOMMonitoredObjectTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTasks);
    }

    /// <summary>
    /// Set SCOM Monitored Object Task Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectTaskDetails">SCOM Monitored Object Task Details of any SCOM infrastructure</param>
    internal void SetSCOMMonitoredObjectTaskDetails2(string agentVersion, SCOMMonitoredObjectTaskDetails scomMonitoredObjectTaskDetails)
    {
        // Sends the details of one task.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMMonitoredObjectTaskDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskDetails);
            });
            return;
        }

        this.GetServerClient().SetSCOMMonitoredObjectTaskDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskDetails);
    }

    /// <summary>
    /// Set SCOM Monitored Object Task Results
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectTaskResults">SCOM Monitored Object Task Results of any SCOM infrastructure</param>
    internal void SetSCOMMonitoredObjectTaskResults2(string agentVersion, SCOMMonitoredObjectTaskResults scomMonitoredObjectTaskResults)
    {
        // Sends task results. A resync fault on the secure path is handled and rethrown.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMMonitoredObjectTaskResults(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResults);
            });
            return;
        }

        this.GetServerClient().SetSCOMMonitoredObjectTaskResults(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResults);
    }

    /// <summary>
    /// Set SCOM Monitored Object Task Result Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectTaskResultDetails">SCOM Monitored Object Task Result Details of any SCOM infrastructure</param>
    internal void SetSCOMMonitoredObjectTaskResultDetails2(string agentVersion, SCOMMonitoredObjectTaskResultDetails scomMonitoredObjectTaskResultDetails)
    {
        // Sends the details of one task result.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMMonitoredObjectTaskResultDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResultDetails);
            });
            return;
        }

        this.GetServerClient().SetSCOMMonitoredObjectTaskResultDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResultDetails);
    }

    /// <summary>
    /// Set SCOM Latest Monitored Object Task Result Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="scomMonitoredObjectTaskResultDetails">SCOM Monitored Object Task Result Details of any SCOM infrastructure</param>
    internal void SetSCOMLatestMonitoredObjectTaskResultDetails2(string agentVersion, SCOMMonitoredObjectTaskResultDetails scomMonitoredObjectTaskResultDetails)
    {
        // Uses the same payload type as SetSCOMMonitoredObjectTaskResultDetails2, but targets the
        // operation for the latest result.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSCOMLatestMonitoredObjectTaskResultDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResultDetails);
            });
            return;
        }

        this.GetServerClient().SetSCOMLatestMonitoredObjectTaskResultDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, scomMonitoredObjectTaskResultDetails);
    }

    /// <summary>
    /// Sets the ERA Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraOverview">ERA Overview of any ERA Server</param>
    internal void SetERAOverview2(string agentVersion, ERAOverview eraOverview)
    {
        // Sends the overview of this security console integration. The license, client and scan
        // reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERAOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, eraOverview);
            });
            return;
        }

        this.GetServerClient().SetERAOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, eraOverview);
    }

    /// <summary>
    /// Sets the ERA License Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraLicenseInfo">Era License Info</param>
    internal void SetERALicenseInfo2(string agentVersion, ERALicenseInfo eraLicenseInfo)
    {
        // Sends license information with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERALicenseInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, eraLicenseInfo);
            });
            return;
        }

        this.GetServerClient().SetERALicenseInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, eraLicenseInfo);
    }

    /// <summary>
    /// Set ERA Clients
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraClients">ERA Clients of any ERA Server</param>
    internal void SetERAClients2(string agentVersion, ERAClients eraClients)
    {
        // Sends the client list. Token-based instances send null credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERAClients(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClients);
            });
            return;
        }

        this.GetServerClient().SetERAClients(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClients);
    }

    /// <summary>
    /// Set ERA Client Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraClientDetails">ERA Client Details of any ERA Server Client</param>
    internal void SetERAClientDetails2(string agentVersion, ERAClientDetails eraClientDetails)
    {
        // Sends the details of one client.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERAClientDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientDetails);
            });
            return;
        }

        this.GetServerClient().SetERAClientDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientDetails);
    }

    /// <summary>
    /// Set ERA Client Scans
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraClientScans">ERA Client Scans of any ERA Server Client</param>
    internal void SetERAClientScans2(string agentVersion, ERAClientScans eraClientScans)
    {
        // Sends a client's scan list, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERAClientScans(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientScans);
            });
            return;
        }

        this.GetServerClient().SetERAClientScans(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientScans);
    }

    /// <summary>
    /// Set ERA Client Scan Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="eraClientScanDetails">ERA Client Scan Details of any ERA Server Client</param>
    internal void SetERAClientScanDetails2(string agentVersion, ERAClientScanDetails eraClientScanDetails)
    {
        // Sends the details of one scan.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetERAClientScanDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientScanDetails);
            });
            return;
        }

        this.GetServerClient().SetERAClientScanDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, eraClientScanDetails);
    }

    /// <summary>
    /// Set StorageCraft Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="storageCraftOverview">StorageCraft Overview of any StorageCraft Server</param>
    internal void SetStorageCraftOverview2(string agentVersion, StorageCraftOverview storageCraftOverview)
    {
        // Sends the overview of this backup integration. The job, history and license reports
        // follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetStorageCraftOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftOverview);
            });
            return;
        }

        this.GetServerClient().SetStorageCraftOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftOverview);
    }

    /// <summary>
    /// Set StorageCraft Backup Jobs
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="storageCraftBackupJobs">StorageCraft Backup Jobs of any StorageCraft Server</param>
    internal void SetStorageCraftBackupJobs2(string agentVersion, StorageCraftBackupJobs storageCraftBackupJobs)
    {
        // Sends the backup job list with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetStorageCraftBackupJobs(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupJobs);
            });
            return;
        }

        this.GetServerClient().SetStorageCraftBackupJobs(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupJobs);
    }

    /// <summary>
    /// Set StorageCraft Backup Job Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="storageCraftBackupJobDetails">StorageCraft Backup Job Details of any StorageCraft Server</param>
    internal void SetStorageCraftBackupJobDetails2(string agentVersion, StorageCraftBackupJobDetails storageCraftBackupJobDetails)
    {
        // Sends the details of one backup job.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetStorageCraftBackupJobDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupJobDetails);
            });
            return;
        }

        this.GetServerClient().SetStorageCraftBackupJobDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupJobDetails);
    }

    /// <summary>
    /// Set StorageCraft Backup History
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="storageCraftBackupHistory">StorageCraft Backup History of any StorageCraft Server</param>
    internal void SetStorageCraftBackupHistory2(string agentVersion, StorageCraftBackupHistory storageCraftBackupHistory)
    {
        // Sends backup history. The secure call returns before the plain path runs.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetStorageCraftBackupHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupHistory);
            });
            return;
        }

        this.GetServerClient().SetStorageCraftBackupHistory(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftBackupHistory);
    }

    /// <summary>
    /// Set StorageCraft License
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="storageCraftLicense">StorageCraft License of any StorageCraft Server</param>
    internal void SetStorageCraftLicense2(string agentVersion, StorageCraftLicense storageCraftLicense)
    {
        // Sends license data for the backup integration.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetStorageCraftLicense(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftLicense);
            });
            return;
        }

        this.GetServerClient().SetStorageCraftLicense(this._accountUsername, this.GetAccountPassword(), agentVersion, storageCraftLicense);
    }

    /// <summary>
    /// Synchronize.
    /// </summary>
    /// <param name="syncRequest">Sync Request</param>
    /// <returns>Sync Response</returns>
    internal SyncResponse Sync2(SyncRequest syncRequest)
    {
        // Sync exists only on the SOAP client. A secure instance throws NotSupportedException
        // instead of falling back.
        if (this._useSecureServer)
        {
            throw new NotSupportedException("Register not supported by Agent Communication Client.");
        }

        // The request object is sent without the account credentials, unlike the report methods.
        return this.GetServerClient().Sync(syncRequest);
    }

    /// <summary>
    /// Set WSUS Overview
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusOverview">WSUS Overview of any WSUS instance</param>
    internal void SetWSUSOverview2(string agentVersion, WSUSOverview wsusOverview)
    {
        // Sends the overview of this update server integration. The synchronization, computer,
        // update and group reports follow.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusOverview);
            });
            return;
        }

        this.GetServerClient().SetWSUSOverview(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusOverview);
    }

    /// <summary>
    /// Set WSUS Synchronization Info
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusSynchronizationInfo">WSUS Synchronization Info of any WSUS instance</param>
    internal void SetWSUSSynchronizationInfo2(string agentVersion, WSUSSynchronizationInfo wsusSynchronizationInfo)
    {
        // Sends synchronization information with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSSynchronizationInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationInfo);
            });
            return;
        }

        this.GetServerClient().SetWSUSSynchronizationInfo(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationInfo);
    }

    /// <summary>
    /// Set WSUS Synchronization History Items
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusSynchronizationHistoryItems">WSUS Synchronization History Items of any WSUS instance</param>
    internal void SetWSUSSynchronizationHistoryItems2(string agentVersion, WSUSSynchronizationHistoryItems wsusSynchronizationHistoryItems)
    {
        // Sends synchronization history items.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSSynchronizationHistoryItems(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationHistoryItems);
            });
            return;
        }

        this.GetServerClient().SetWSUSSynchronizationHistoryItems(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationHistoryItems);
    }

    /// <summary>
    /// Set WSUS Synchronization History Item Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusSynchronizationHistoryItemDetails">WSUS Synchronization History Item Details of any WSUS instance</param>
    internal void SetWSUSSynchronizationHistoryItemDetails2(string agentVersion, WSUSSynchronizationHistoryItemDetails wsusSynchronizationHistoryItemDetails)
    {
        // Sends the details of one history item.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSSynchronizationHistoryItemDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationHistoryItemDetails);
            });
            return;
        }

        this.GetServerClient().SetWSUSSynchronizationHistoryItemDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSynchronizationHistoryItemDetails);
    }

    /// <summary>
    /// Set WSUS Computers
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusComputers">WSUS Computers of any WSUS instance</param>
    internal void SetWSUSComputers2(string agentVersion, WSUSComputers wsusComputers)
    {
        // Sends the computer list, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSComputers(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputers);
            });
            return;
        }

        this.GetServerClient().SetWSUSComputers(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputers);
    }

    /// <summary>
    /// Set WSUS Search Computers Result
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusSearchComputersResult">WSUS Search Computers Result of any WSUS instance</param>
    internal void SetWSUSSearchComputersResult2(string agentVersion, WSUSSearchComputersResult wsusSearchComputersResult)
    {
        // Sends a computer search result.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSSearchComputersResult(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSearchComputersResult);
            });
            return;
        }

        this.GetServerClient().SetWSUSSearchComputersResult(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSearchComputersResult);
    }

    /// <summary>
    /// Set WSUS Computer Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusComputerDetails">WSUS Computer Details of any WSUS instance</param>
    internal void SetWSUSComputerDetails2(string agentVersion, WSUSComputerDetails wsusComputerDetails)
    {
        // Sends the details of one computer.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSComputerDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputerDetails);
            });
            return;
        }

        this.GetServerClient().SetWSUSComputerDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputerDetails);
    }

    /// <summary>
    /// Set WSUS Updates
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusUpdates">WSUS Updates of any WSUS instance</param>
    internal void SetWSUSUpdates2(string agentVersion, WSUSUpdates wsusUpdates)
    {
        // Sends the update list. Token-based instances send null credentials.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSUpdates(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusUpdates);
            });
            return;
        }

        this.GetServerClient().SetWSUSUpdates(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusUpdates);
    }

    /// <summary>
    /// Set WSUS Search Updates Result
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusSearchUpdatesResult">WSUS Search Updates Result of any WSUS instance</param>
    internal void SetWSUSSearchUpdatesResult2(string agentVersion, WSUSSearchUpdatesResult wsusSearchUpdatesResult)
    {
        // Sends an update search result.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSSearchUpdatesResult(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSearchUpdatesResult);
            });
            return;
        }

        this.GetServerClient().SetWSUSSearchUpdatesResult(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusSearchUpdatesResult);
    }

    /// <summary>
    /// Set WSUS Update Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusUpdateDetails">WSUS Update Details of any WSUS instance</param>
    internal void SetWSUSUpdateDetails2(string agentVersion, WSUSUpdateDetails wsusUpdateDetails)
    {
        // Sends the details of one update.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSUpdateDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusUpdateDetails);
            });
            return;
        }

        this.GetServerClient().SetWSUSUpdateDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusUpdateDetails);
    }

    /// <summary>
    /// Set WSUS Computer Groups
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="wsusComputerGroups">WSUS Computer Groups of any WSUS instance</param>
    internal void SetWSUSComputerGroups2(string agentVersion, WSUSComputerGroups wsusComputerGroups)
    {
        // Sends the computer groups, using the cached client of the selected service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetWSUSComputerGroups(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputerGroups);
            });
            return;
        }

        this.GetServerClient().SetWSUSComputerGroups(this._accountUsername, this.GetAccountPassword(), agentVersion, wsusComputerGroups);
    }

    /// <summary>
    /// Set AutomationRunningTasks
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="automationRunningTasks">Automation Running tasks</param>
    internal void SetAutomationRunningTasks2(string agentVersion, AutomationRunningTasks automationRunningTasks)
    {
        // Sends the running automation tasks.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAutomationRunningTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, automationRunningTasks);
            });
            return;
        }

        this.GetServerClient().SetAutomationRunningTasks(this._accountUsername, this.GetAccountPassword(), agentVersion, automationRunningTasks);
    }

    /// <summary>
    /// Set Automation Ad-Hoc Executions
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="automationAdHocExecutions">Automation Ad-Hoc Executions</param>
    internal void SetAutomationAdHocExecutions2(string agentVersion, AutomationAdHocExecutions automationAdHocExecutions)
    {
        // Sends ad-hoc executions with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAutomationAdHocExecutions(this._accountUsername, this.GetAccountPassword(), agentVersion, automationAdHocExecutions);
            });
            return;
        }

        this.GetServerClient().SetAutomationAdHocExecutions(this._accountUsername, this.GetAccountPassword(), agentVersion, automationAdHocExecutions);
    }

    /// <summary>
    /// Set Automation Ad-Hoc Execution Result
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="automationAdHocExecutionResult">Automation Ad-Hoc Execution Result</param>
    /// <param name="executionSequenceNumber">The Execution Sequence Number.</param>
    internal void SetAutomationAdHocExecutionResult2(string agentVersion, AutomationAdHocExecutionResult automationAdHocExecutionResult, int executionSequenceNumber)
    {
        // executionSequenceNumber is forwarded after the result, unchanged, on both paths.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetAutomationAdHocExecutionResult(this._accountUsername, this.GetAccountPassword(), agentVersion, automationAdHocExecutionResult, executionSequenceNumber);
            });
            return;
        }

        this.GetServerClient().SetAutomationAdHocExecutionResult(this._accountUsername, this.GetAccountPassword(), agentVersion, automationAdHocExecutionResult, executionSequenceNumber);
    }

    /// <summary>
    /// Set Discovery Probe Status Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="discoveryProbeStatusDetails">Discovery Probe Status Detail</param>
    internal void SetDiscoveryProbeStatusDetails2(string agentVersion, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails discoveryProbeStatusDetails)
    {
        // Sends discovery probe status details; the type is fully qualified in the signature.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetDiscoveryProbeStatusDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeStatusDetails);
            });
            return;
        }

        this.GetServerClient().SetDiscoveryProbeStatusDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeStatusDetails);
    }

    /// <summary>
    /// Set Discovery Probe Status
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="discoveryProbeStatus">Discovery Probe Status</param>
    internal void SetDiscoveryProbeStatus2(string agentVersion, RalleZa.Types.Discovery.DiscoveryProbeStatus discoveryProbeStatus)
    {
        // Sends discovery probe status, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetDiscoveryProbeStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeStatus);
            });
            return;
        }

        this.GetServerClient().SetDiscoveryProbeStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeStatus);
    }

    /// <summary>
    /// Set Discovery Probe Settings
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="discoveryProbeSettings">Discovery Probe Settings</param>
    internal void SetDiscoveryProbeSettings2(string agentVersion, RalleZa.Types.Discovery.DiscoveryProbeSettings discoveryProbeSettings)
    {
        // Sends discovery probe settings.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetDiscoveryProbeSettings(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeSettings);
            });
            return;
        }

        this.GetServerClient().SetDiscoveryProbeSettings(this._accountUsername, this.GetAccountPassword(), agentVersion, discoveryProbeSettings);
    }

    /// <summary>
    /// Set Trackable Command Outcome
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="outcome">Trackable Command Outcome</param>
    public void SetTrackableCommandOutcome(string agentVersion, TrackableCommandOutcome outcome)
    {
        // Sends a trackable command outcome. This method is public.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetTrackableCommandOutcome(this._accountUsername, this.GetAccountPassword(), agentVersion, outcome);
            });
            return;
        }

        this.GetServerClient().SetTrackableCommandOutcome(this._accountUsername, this.GetAccountPassword(), agentVersion, outcome);
    }

    /// <summary>
    /// Report Discovered Obvenia EDR Agents
    /// </summary>
    /// <param name="agentVersion">Agent Version</param>
    /// <param name="obveniaEdrAgentData">Obvenia EDR Agents Data</param>
    public void ReportDiscoveredObveniaEdrAgents(string agentVersion, ObveniaEdrAgentDataDto obveniaEdrAgentData)
    {
        // Sends discovered EDR agent data, forwarded unchanged to the selected service.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportDiscoveredObveniaEdrAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, obveniaEdrAgentData);
            });
            return;
        }

        this.GetServerClient().ReportDiscoveredObveniaEdrAgents(this._accountUsername, this.GetAccountPassword(), agentVersion, obveniaEdrAgentData);
    }

    /// <summary>
    /// Sets the Install Obvenia Endpoint Backup agent task status.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="agentInstallTaskStatus">Agent install task status</param>
    public void SetInstallObveniaEndpointBackupAgentTaskStatus(string agentVersion, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus agentInstallTaskStatus)
    {
        // Sends an install-task status using the endpoint-backup AgentInstallTaskStatus type,
        // which is distinct from the BCDR type of the same name further down.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetInstallObveniaEndpointBackupAgentTaskStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, agentInstallTaskStatus);
            });
            return;
        }

        this.GetServerClient().SetInstallObveniaEndpointBackupAgentTaskStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, agentInstallTaskStatus);
    }

    /// <summary>
    /// Set Network Device Details
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="networkDeviceDetails">Network Device Details</param>
    public void SetNetworkDeviceDetails(string agentVersion, NetworkDeviceDetails networkDeviceDetails)
    {
        // Sends network device details with the same routing.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetNetworkDeviceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, networkDeviceDetails);
            });
            return;
        }

        this.GetServerClient().SetNetworkDeviceDetails(this._accountUsername, this.GetAccountPassword(), agentVersion, networkDeviceDetails);
    }

    /// <summary>
    /// Set Network Monitoring Probe Status
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="status">Network Monitoring Probe Status</param>
    public void SetNetworkMonitoringProbeStatus2(string agentVersion, NetworkMonitoringProbeStatus status)
    {
        // Sends the network monitoring probe status.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetNetworkMonitoringProbeStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, status);
            });
            return;
        }

        this.GetServerClient().SetNetworkMonitoringProbeStatus(this._accountUsername, this.GetAccountPassword(), agentVersion, status);
    }

    /// <summary>
    /// Set Network Monitoring Probe Status Details
    /// </summary>
    /// <param name="details">Network Monitoring Probe Status Details</param>
    public void SetNetworkMonitoringProbeStatusDetails2(NetworkMonitoringProbeStatusDetails details)
    {
        // No agent version is passed. The computer identifier is read from static RuntimeSettings
        // at send time, not from the field stored at construction.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetNetworkMonitoringProbeStatusDetails(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, details);
            });
            return;
        }

        GetServerClient().SetNetworkMonitoringProbeStatusDetails(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, details);
    }

    /// <summary>
    /// Sets the Terminal status.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="terminalStatus">Terminal status</param>
    public void SetTerminalStatus(string agentVersion, RalleZa.Types.Terminal.TerminalStatus terminalStatus)
    {
        // Sends the terminal status type, which differs from the state type sent by
        // SetTerminalState2.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetTerminalStatus(_accountUsername, GetAccountPassword(), agentVersion, terminalStatus);
            });
            return;
        }

        GetServerClient().SetTerminalStatus(_accountUsername, GetAccountPassword(), agentVersion, terminalStatus);
    }

    /// <summary>
    /// Send System Fields
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="systemFields">The system fields.</param>
    public void SetSystemFields(string agentVersion, SystemFieldsResponse systemFields)
    {
        // Sends the system fields response. The secure path goes through
        // RunSecureServerServiceOperation, and the plain path uses the cached SOAP client.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetSystemFields(this._accountUsername, this.GetAccountPassword(), agentVersion, systemFields);
            });
            return;
        }

        this.GetServerClient().SetSystemFields(this._accountUsername, this.GetAccountPassword(), _computerIdentifier, systemFields);
    }

    /// <summary>
    /// Report Remote Control Event
    /// </summary>
    /// <param name="report">Event report</param>
    public void ReportRemoteControlEvent2(ReportEventRequest report)
    {
        // Reports a remote control event. As in the other reports without a version argument, the
        // computer identifier comes from static RuntimeSettings.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRemoteControlEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, report);
            });
            return;
        }

        GetServerClient().ReportRemoteControlEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, report);
    }

    /// <summary>
    /// Sets the current status for an active task to install the Obvenia Windows Agent.
    /// </summary>
    /// <param name="agentVersion">Agent version</param>
    /// <param name="agentInstallTaskStatus">Agent install task status</param>
    internal void SetInstallObveniaBackupAgentTaskStatus2(string agentVersion, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus agentInstallTaskStatus)
    {
        // Uses the BCDR AgentInstallTaskStatus type, which is distinct from the endpoint-backup
        // type of the same name above.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetInstallObveniaBackupAgentTaskStatus(_accountUsername, GetAccountPassword(), agentVersion, agentInstallTaskStatus);
            });
            return;
        }

        GetServerClient().SetInstallObveniaBackupAgentTaskStatus(_accountUsername, GetAccountPassword(), agentVersion, agentInstallTaskStatus);
    }

    /// <summary>
    /// Report Discovered BCDR Devices
    /// </summary>
    /// <param name="discoveredBcdrDeviceInfo">Discovered BCDR devices</param>
    public void ReportDiscoveredBcdrDevices2(DiscoveredBcdrDeviceInfo[] discoveredBcdrDeviceInfo)
    {
        // Sends the discovered BCDR device array with the computer identifier from
        // RuntimeSettings.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportDiscoveredBcdrDevices(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, discoveredBcdrDeviceInfo);
            });
            return;
        }

        GetServerClient().ReportDiscoveredBcdrDevices(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, discoveredBcdrDeviceInfo);
    }

    /// <summary>
    /// Send Computer Configurations
    /// </summary>
    /// <param name="computerConfiguration">Computer Configurations</param>
    internal void SendComputerConfigurations2(ComputerConfigurationModel computerConfiguration)
    {
        // Sends computer configurations with the computer identifier taken from RuntimeSettings.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            this.RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SendComputerConfigurations(this._accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, computerConfiguration);
            });
            return;
        }

        this.GetServerClient().SendComputerConfigurations(this._accountUsername, this.GetAccountPassword(), RuntimeSettings.ComputerIdentifier, computerConfiguration);
    }

    /// <summary>
    /// Set File Transfer Scores
    /// </summary>
    /// <param name="scores">Scores</param>
    internal void SetFileTransferScores2(RDScore[] scores)
    {
        // Sends file transfer scores as an RDScore array. The third argument is the computer
        // identifier, not an agent version.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.SetFileTransferScores(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, scores);
            });
            return;
        }

        GetServerClient().SetFileTransferScores(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, scores);
    }

    /// <summary>
    /// Report File Transfer Event
    /// </summary>
    /// <param name="event">File transfer event</param>
    internal void ReportFileTransferEvent2(FileTransferEvent @event)
    {
        // The two empty strings are passed unchanged on both paths, between the computer
        // identifier and the event.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportFileTransferEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
            });
            return;
        }

        GetServerClient().ReportFileTransferEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
    }

    /// <summary>
    /// Report File Action Precheck Status
    /// </summary>
    /// <param name="event">File action precheck status</param>
    internal void ReportFileActionPrecheckStatus2(FileActionPreCheckStatus @event)
    {
        // Sends a file action precheck status, with the same two empty strings as
        // ReportFileTransferEvent2.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportFileActionPrecheckStatus(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
            });
            return;
        }

        GetServerClient().ReportFileActionPrecheckStatus(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
    }

    /// <summary>
    /// Report File Action Event
    /// </summary>
    /// <param name="event">File action event</param>
    internal void ReportFileActionEvent2(FileActionEvent @event)
    {
        // Sends a file action event using the same argument layout as the two reports above.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportFileActionEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
            });
            return;
        }

        GetServerClient().ReportFileActionEvent(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, "", "", @event);
    }

    /// <summary>
    /// Report Registry Read Result
    /// </summary>
    /// <param name="requestType">Request Type</param>
    /// <param name="registry">Result of the Read</param>
    internal void ReportRegistryReadResult2(string requestType, RegistryReadResult registry)
    {
        // Sends a registry read result. requestType is forwarded next to the computer identifier.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRegistryReadResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, registry);
            });
            return;
        }

        GetServerClient().ReportRegistryReadResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, registry);
    }

    /// <summary>
    /// Report Registry Action Result
    /// </summary>
    /// <param name="requestType">Request Type</param>
    /// <param name="result">Result</param>
    public void ReportRegistryActionResult2(string requestType, RegistryActionResult result)
    {
        // Sends a registry action result with the same argument layout.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRegistryActionResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
            });
            return;
        }

        GetServerClient().ReportRegistryActionResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
    }

    /// <summary>
    /// Report Registry Search Result
    /// </summary>
    /// <param name="requestType">Request Type</param>
    /// <param name="result">Result of the Search</param>
    public void ReportRegistrySearchResult2(string requestType, RegistrySearchResult result)
    {
        // Sends a registry search result, routed by the secure flag.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRegistrySearchResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
            });
            return;
        }

        GetServerClient().ReportRegistrySearchResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
    }

    /// <summary>
    /// Report Registry Import Result
    /// </summary>
    /// <param name="requestType">Request Type</param>
    /// <param name="result">Result of the Import</param>
    public void ReportRegistryImportResult2(string requestType, RegistryImportResult result)
    {
        // Sends a registry import result.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRegistryImportResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
            });
            return;
        }

        GetServerClient().ReportRegistryImportResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
    }

    /// <summary>
    /// Report Registry Export Result
    /// </summary>
    /// <param name="requestType">Request Type</param>
    /// <param name="result">Result of the Export</param>
    public void ReportRegistryExportResult2(string requestType, RegistryExportResult result)
    {
        // Sends a registry export result; this is the last of the registry reports.
        if (this._useSecureServer)
        {
            // SecureServerService.SecureServerClient
            RunSecureServerServiceOperation((SecureServerService.ISecureServer secureServer) => {
                secureServer.ReportRegistryExportResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
            });
            return;
        }

        GetServerClient().ReportRegistryExportResult(_accountUsername, GetAccountPassword(), RuntimeSettings.ComputerIdentifier, requestType, result);
    }

    /// <summary>
    /// Releases the service clients and the account password
    /// </summary>
    public void Dispose()
    {
        // Passes true so the managed resources are released. GC.SuppressFinalize then tells the
        // runtime not to finalize this object.
        this.Dispose2(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose of the service clients
    /// </summary>
    /// <param name="disposing">True if dispose is being called</param>
    protected void Dispose2(bool disposing)
    {
        // With false nothing is released, since the clients and the SecureString are managed
        // objects.
        if (!disposing)
        {
            return;
        }

        // Close runs when at least one client exists or a relay connection is still held, so the
        // relay is released even when no client was built.
        if ((this._client != null) || (this._clientSecure != null) || (this._clientAgentCommunication != null) || _networkRelayConnectionRequestor.HasValue)
        {
            this.Close();
        }

        // Disposing the SecureString wipes its buffer. The field is nulled, so a later
        // GetAccountPassword returns null instead of reading a disposed object.
        if (this._accountPassword != null)
        {
            this._accountPassword.Dispose();
            this._accountPassword = null;
        }
    }

    /// <summary>
    /// Runs an operation on the secure server service and returns its result.
    /// </summary>
    /// <param name="operation">The operation</param>
    /// <returns>The operation result</returns>
    private T RunSecureServerServiceOperation<T>(Func<SecureServerService.ISecureServer, T> operation)
    {
        // A null operation returns default(T), for example null for a reference type or 0 for an
        // int, without building the secure client.
        if (operation == null)
        {
            return default(T);
        }

        try
        {
            // The client is fetched or built inside the try and handed to the operation. Only a
            // resync fault is caught; every other exception propagates unchanged.
            return operation(this.GetSecureServerClient());
        }
        catch (FaultException<ResyncMessageSecurityFault> ex)
        {
            // The settings update runs first, and the bare throw then rethrows the same exception
            // with its stack intact, so callers still see the failure.
            HandleResyncFault(ex);
            throw;
        }
    }

    /// <summary>
    /// Runs an operation on the secure server service.
    /// </summary>
    /// <param name="operation">The operation</param>
    private void RunSecureServerServiceOperation(Action<SecureServerService.ISecureServer> operation)
    {
        // Each secure branch above passes a statement lambda, which binds to this overload. A null
        // action does nothing.
        if (operation == null)
        {
            return;
        }

        try
        {
            // As in the generic overload, client creation and the call share one try, so a resync
            // fault raised by either is handled.
            operation(this.GetSecureServerClient());
        }
        catch (FaultException<ResyncMessageSecurityFault> ex)
        {
            // The fault updates the sync settings and then reaches the report method's caller.
            HandleResyncFault(ex);
            throw;
        }
    }

    /// <summary>
    /// Updates the synchronization state after a message security resync fault.
    /// </summary>
    /// <param name="fault">The fault</param>
    private static void HandleResyncFault(FaultException<ResyncMessageSecurityFault> fault)
    {
        // Traces the reason the service gave, then either requests another resync or gives up on
        // secure mode.
        TraceLog.Trace(StringLookup.Get(-629674908), string.Format(StringLookup.Get(-629676726), fault.Detail.Reason), true);
        // Example with SyncRetryCount 3: while SyncFailureCount is below 3, each fault requests a
        // resync. Once the count reaches 3, the next fault clears SyncRequired and Secure instead.
        // Each increment needs SyncFailed to be false when the fault arrives.
        if (RuntimeSettings.SyncFailureCount >= RuntimeSettings.SyncRetryCount)
        {
            // Clearing Secure affects instances made later by Create, whose secure flag is taken
            // from RuntimeSettings.Secure. This instance keeps its readonly flag.
            RuntimeSettings.SyncRequired = false;
            RuntimeSettings.Secure = false;
            TraceLog.Trace(StringLookup.Get(-629674908), StringLookup.Get(-629676651), true);
            return;
        }

        // Below the limit, every fault asks for a resync, whether or not the count moves.
        RuntimeSettings.SyncRequired = true;
        // SyncFailed latches, so repeated faults before it is cleared count only once. For
        // example, two faults in a row move the count from 0 to 1, not 2.
        if (!RuntimeSettings.SyncFailed)
        {
            RuntimeSettings.SyncFailureCount++;
            RuntimeSettings.SyncFailed = true;
            TraceLog.Trace(StringLookup.Get(-629674908), StringLookup.Get(-629676616) + RuntimeSettings.SyncFailureCount.ToString(), true);
        }
    }

    /// <summary>
    /// Returns the group settings token.
    /// </summary>
    private string GetAgentToken()
    {
        // Serves as the token source for the secure client's auth header, which is attached only
        // when the token is not null.
        return this._groupToken.JWT;
    }

    /// <summary>
    /// Message security handler of the secure server client.
    /// </summary>
    private sealed class ClientMessageSecurityHandler : IClientMessageSecurityHandler
    {
        /// <summary>
        /// This handler feeds the secure client's message security with providers, tokens and the
        /// symmetric key pair. Each value is read from static RuntimeSettings on every call, so
        /// changes there take effect on the next message.
        /// </summary>
        public MessageSecurityProvider GetLocalProvider()
        {
            return RuntimeSettings.GetAgentSecurityProvider(false);
        }

        public MessageSecurityProvider GetServerProvider()
        {
            return RuntimeSettings.GetServerSecurityProvider();
        }

        /// <summary>
        /// The agent token here is RuntimeSettings.AgentToken, which is separate from the group JWT
        /// held by the connection.
        /// </summary>
        public string GetAgentToken()
        {
            return RuntimeSettings.AgentToken;
        }

        /// <summary>
        /// No server token is supplied; this handler always returns null.
        /// </summary>
        public string GetServerToken()
        {
            return null;
        }

        /// <summary>
        /// Returns whatever pair is currently stored, including one written by
        /// PersistSymmetricKeyPair on another connection.
        /// </summary>
        public SymmetricKeyPair GetSymmetricKeyPair()
        {
            return RuntimeSettings.SymmetricKeyPair;
        }

        /// <summary>
        /// Writes the new key pair back into static settings, so each connection in the process
        /// sees it through GetSymmetricKeyPair.
        /// </summary>
        public void PersistSymmetricKeyPair(SymmetricKeyPair keyPair)
        {
            RuntimeSettings.SymmetricKeyPair = keyPair;
        }
    }
}
