/*
 * Wraps two WCF channels to one server: a plain channel used for syncing and a transport-secured
 * channel whose messages also pass a security inspector fed from RuntimeSettings. CreateClient
 * picks the path: with no password it returns a plain client; otherwise Resync syncs keys and
 * tokens over the plain channel when RuntimeSettings calls for it, authenticates over the secure
 * channel, and only then is a secure client returned. Channels are created lazily and cached per
 * instance, and Dispose closes them and disposes the owned SecureString. Tokens, providers, the
 * symmetric key pair and the SyncRequired flag live in RuntimeSettings and are shared by every
 * instance; a resync fault on a guarded secure call sets that flag so the next Resync syncs again.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.Security;
using ELLEDEX.Framework.Utils.WCF;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Manager.SecureServerService;
using RalleZa.Service.Manager.ServerService;
using RalleZa.Types;

public sealed partial class MonitorClient
    : IDisposable
{
    private readonly string m_serverAddress;
    /// <summary>
    /// Owned by this instance and disposed in Dispose, which is why callers in this class hand in a
    /// Copy rather than the caller's SecureString.
    /// </summary>
    private System.Security.SecureString m_password;
    private readonly bool m_getUseProxySetting;
    private readonly global::ELLEDEX.Framework.Utils.Net.ProxySettings m_proxySettings;
    private readonly bool m_isUrl;
    /// <summary>
    /// Set only when m_isUrl is true; otherwise it stays null and both channel getters build the
    /// address from m_serverAddress instead.
    /// </summary>
    private readonly string m_serviceUrl;
    /// <summary>
    /// Routes ReloadPCConfiguration and ChangeAgentGroup to the secure channel and makes Sync2
    /// throw.
    /// </summary>
    private readonly bool m_isSecure;
    /// <summary>
    /// Returned by GetUrl and GetUrl2 to the header handler on each channel; CreateSecure always
    /// passes null here, and CreateFromSecureCredential passes the decoded credential text.
    /// </summary>
    private readonly string m_authenticationKey;

    /// <summary>
    /// Cached channels, built on first use by GetServerClient and GetSecureServerClient and reset
    /// to null by CloseChannels.
    /// </summary>
    private ServerClient m_server;
    private SecureServerClient m_secureServer;

    /// <summary>
    /// Computed once per process from ServerServiceInfo: ServerNodeKey followed by TokenKey with
    /// every occurrence of the empty-GUID text removed; it becomes the value of the single header
    /// BuildEndpointHeaders adds.
    /// </summary>
    private static readonly string m_emptyTokenKey = ServerServiceInfo.ServerNodeKey + ServerServiceInfo.TokenKey.Replace( System.Guid.Empty.ToString(), string.Empty );



    protected MonitorClient(
        string serverAddress,
        System.Security.SecureString password,
        bool useProxySetting,
        global::ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings,
        bool isUrl,
        string serverUrl,
        bool isSecure,
        string authenticationKey = null
    )
    {
        m_serverAddress = serverAddress;
        m_password = password;
        m_getUseProxySetting = useProxySetting;
        m_proxySettings = proxySettings;
        m_isUrl = isUrl;
        m_isSecure = isSecure;
        m_authenticationKey = authenticationKey;

        // Only a custom URL is resolved here, once, with the secure flag; without isUrl the
        // getters call BuildUrl each time they create a channel.
        if ( isUrl == true )
        {
            m_serviceUrl = global::RalleZa.Service.Configuration.ServerUrlFactory.BuildCustomUrl( serverUrl, isSecure );
        }
    }



    /// <summary>
    /// Without a password no resync happens and a plain client with no authentication key is
    /// returned. Otherwise the returned secure client gets its own copy of the password, so the
    /// caller keeps ownership of the original.
    /// </summary>
    public static MonitorClient CreateClient( string serverAddress, System.Security.SecureString password, bool useProxySetting, ProxySettings proxySettings, bool isUrl, string serverUrl )
    {
        if ( password == null )
        {
            return MonitorClient.Create( serverAddress, null, useProxySetting, proxySettings, isUrl, serverUrl, null );
        }

        // A ResyncMessageSecurityFault from the first Resync triggers exactly one repeat of the
        // whole sequence; a second fault, or any other exception, reaches the caller and no client
        // is returned.
        try
        {
            Resync( serverAddress, password, useProxySetting, proxySettings, isUrl, serverUrl );
        }
        catch ( FaultException<ResyncMessageSecurityFault> )
        {
            Resync( serverAddress, password, useProxySetting, proxySettings, isUrl, serverUrl );
        }

        return MonitorClient.CreateSecure( serverAddress, password.Copy(), useProxySetting, proxySettings, isUrl, serverUrl );
    }



    private static void Resync(
        string serverAddress,
        System.Security.SecureString password,
        bool useProxySetting,
        global::ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings,
        bool isUrl,
        string serverUrl
    )
    {
        // As on the agent's secure path, a sync is also needed while no agent token is stored: an
        // agent the server keeps on its plain channel never syncs, and its keys are what the secure
        // channel is opened with.
        if ( RuntimeSettings.SyncRequired == true || RuntimeSettings.AgentToken == null )
        {
            // The sync uses a plain client because Sync2 throws NotSupportedException on a secure
            // one; the using block closes it before the secure channel is opened below.
            using ( var monitorClient = MonitorClient.Create( serverAddress, password.Copy(), useProxySetting, proxySettings, isUrl, serverUrl, null ) )
            {
                var syncRequest = new global::RalleZa.Types.SyncRequest();
                // K carries the agent public key as Base64 of its UTF-8 bytes, and C is derived
                // from K and the machine name by HashStringSHA1.
                syncRequest.K = System.Convert.ToBase64String( Encoding.UTF8.GetBytes( RuntimeSettings.GetAgentPublicKey() ) );
                syncRequest.C = global::ELLEDEX.Framework.Utils.Encryption.HashStringSHA1( syncRequest.K, System.Environment.MachineName );
                syncRequest.V = 2;

                var syncResponse = monitorClient.Sync2( syncRequest );
                // A null response throws before any RuntimeSettings value is replaced, so earlier
                // tokens and keys stay as they were.
                if ( syncResponse == null )
                {
                    throw new System.Exception( @"Invalid request." );
                }

                RuntimeSettings.AgentToken = syncResponse.CT;
                RuntimeSettings.ServerToken = syncResponse.ST;

                // An absent K gives a null server public key, and an SV of 0 falls back to Aes256,
                // so a response lacking either still sets a provider. The symmetric key pair is
                // then read from AK using the agent provider.
                var serverPublicKey = syncResponse.K != null ? Encoding.UTF8.GetString( System.Convert.FromBase64String( syncResponse.K ) ) : null;

                RuntimeSettings.SetServerSecurityProvider( syncResponse.SV != 0 ? syncResponse.SV : MessageSecurityProvider.Aes256, serverPublicKey );
                RuntimeSettings.SymmetricKeyPair = SymmetricKeyPair.Deserialize( RuntimeSettings.GetAgentSecurityProvider( false ), syncResponse.AK );
            }
        }



        // Authentication runs on the secure channel, whose inspector reads the tokens and keys
        // just stored; SyncRequired is cleared only after a non-error response, so a failure here
        // leaves the flag as it was.
        using ( var monitorClient = MonitorClient.CreateSecure( serverAddress, password.Copy(), useProxySetting, proxySettings, isUrl, serverUrl ) )
        {
            var authenticationRequest = new global::RalleZa.Types.AuthenticateRequest();
            authenticationRequest.CT = RuntimeSettings.AgentToken;
            authenticationRequest.Username = serverAddress;
            authenticationRequest.Password = monitorClient.GetPassword();

            var authenticationResponse = monitorClient.Authenticate( authenticationRequest );
            if ( authenticationResponse == null )
            {
                throw new System.Exception( @"Invalid request." );
            }

            if ( authenticationResponse.IsError == true )
            {
                throw new System.Exception( string.IsNullOrWhiteSpace( authenticationResponse.ErrorMessage ) == false ? authenticationResponse.ErrorMessage : @"Invalid Username or Password." );
            }

            RuntimeSettings.SyncRequired = false;
        }
    }

    /// <summary>
    /// Decodes a copy of the credential, parses it with ClientRegistration and builds a plain
    /// client from the parts: GetContactPhone as the server address and GetContactEmail as the
    /// custom URL, which turns isUrl on when non-blank. The decoded text becomes the authentication
    /// key and no password is stored, so GetPassword returns an empty string.
    /// </summary>
    internal static MonitorClient CreateFromSecureCredential( System.Security.SecureString urlOrProxyUrlPassword, bool useProxySetting, ProxySettings proxySettings )
    {
        var password = SecureTextBox.GetSecureText( urlOrProxyUrlPassword.Copy() );
        var customUrl = new ClientRegistration( password, null );

        return MonitorClient.Create(
            customUrl.GetContactPhone(),
            null,
            useProxySetting,
            proxySettings,
            string.IsNullOrWhiteSpace( customUrl.GetContactEmail() ) == false,
            customUrl.GetContactEmail(),
            password
        );
    }

    private static MonitorClient Create(
        string serverAddress,
        System.Security.SecureString password,
        bool useProxySetting,
        global::ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings,
        bool isUrl,
        string serverUrl,
        string authenticationKey
    )
    {
        return new MonitorClient( serverAddress, password, useProxySetting, proxySettings, isUrl, serverUrl, false, authenticationKey );
    }

    private static MonitorClient CreateSecure(
        string serverAddress,
        System.Security.SecureString password,
        bool useProxySetting,
        global::ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings,
        bool isUrl,
        string serverUrl
    )
    {
        return new MonitorClient( serverAddress, password, useProxySetting, proxySettings, isUrl, serverUrl, true, null );
    }

    /// <summary>
    /// A faulted channel is aborted because Close on a faulted WCF channel throws, and a failed
    /// Close also falls back to Abort; outer catches swallow the rest so CloseChannels itself does
    /// not throw. Nulling the fields makes the getters build fresh channels on next use.
    /// </summary>
    private void CloseChannels()
    {
        try
        {
            if ( m_server != null )
            {
                if ( m_server.State == CommunicationState.Faulted )
                {
                    m_server.Abort();
                }
                else if ( m_server.State != CommunicationState.Closed )
                {
                    try
                    {
                        m_server.Close();
                    }
                    catch
                    {
                        m_server.Abort();
                    }
                }
            }

            m_server = null;
        }
        catch
        {
            /* Not important. */
        }

        try
        {
            if ( m_secureServer != null )
            {
                if ( m_secureServer.State == CommunicationState.Faulted )
                {
                    m_secureServer.Abort();
                }
                else if ( m_secureServer.State != CommunicationState.Closed )
                {
                    try
                    {
                        m_secureServer.Close();
                    }
                    catch
                    {
                        m_secureServer.Abort();
                    }
                }
            }

            m_secureServer = null;
        }
        catch
        {
            /* Not important. */
        }
    }

    /// <summary>
    /// Both channels send this one address header, named ServerNodeKey with an empty namespace and
    /// m_emptyTokenKey as its value.
    /// </summary>
    internal AddressHeader[] BuildEndpointHeaders()
    {
        var headers = new List<AddressHeader>();
        headers.Add( AddressHeader.CreateAddressHeader( global::RalleZa.Service.Configuration.ServerServiceInfo.ServerNodeKey, string.Empty, m_emptyTokenKey ) );

        return headers.ToArray();
    }

    internal ServerClient GetServerClient()
    {
        if ( m_server != null )
        {
            return m_server;
        }

        // The address is either the custom URL or BuildUrl with false for the plain channel, and
        // carries the header from BuildEndpointHeaders.
        m_server = new ServerClient();
        m_server.Endpoint.Address = m_isUrl ? new System.ServiceModel.EndpointAddress( new System.Uri( m_serviceUrl ), BuildEndpointHeaders() ) : new System.ServiceModel.EndpointAddress( new System.Uri( global::RalleZa.Service.Configuration.ServerUrlFactory.BuildUrl( m_serverAddress, false ) ), BuildEndpointHeaders() );

        var basicHttpBinding = m_server.Endpoint.Binding as BasicHttpBinding;
        // Limits and proxy are tuned only when the client's binding is a BasicHttpBinding; any
        // other binding keeps its settings and gets only the address, inspector and receive
        // timeout.
        if ( basicHttpBinding != null )
        {
            var readerQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            // Each quota is 50 * 1024 * 1024 = 52,428,800, and nesting depth is capped at 32; the
            // secure channel uses the same numbers.
            readerQuotas.MaxStringContentLength = 50 * 1024 * 1024;
            readerQuotas.MaxArrayLength = 50 * 1024 * 1024;
            readerQuotas.MaxBytesPerRead = 50 * 1024 * 1024;
            readerQuotas.MaxNameTableCharCount = 50 * 1024 * 1024;
            readerQuotas.MaxDepth = 32;

            // WebRequest.DefaultWebProxy is process-wide, so whichever channel is created last
            // decides the proxy for every request that relies on the default. The three cases are
            // the system proxy, an explicit proxy with credentials from m_proxySettings, or no
            // proxy.
            if ( m_getUseProxySetting )
            {
                basicHttpBinding.UseDefaultWebProxy = true;

                System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
            }
            else
            {
                if ( m_proxySettings != null )
                {
                    basicHttpBinding.UseDefaultWebProxy = true;

                    var proxy = new System.Net.WebProxy( m_proxySettings.Server, m_proxySettings.Port );
                    proxy.Credentials = new System.Net.NetworkCredential( m_proxySettings.Username, m_proxySettings.Password );

                    System.Net.WebRequest.DefaultWebProxy = proxy;
                }
                else
                {
                    basicHttpBinding.UseDefaultWebProxy = false;

                    System.Net.WebRequest.DefaultWebProxy = null;
                }
            }

            basicHttpBinding.MaxBufferSize = 50 * 1024 * 1024;
            basicHttpBinding.MaxReceivedMessageSize = 50 * 1024 * 1024;
            basicHttpBinding.ReaderQuotas = readerQuotas;

            m_server.Endpoint.Binding = basicHttpBinding;
        }

        // The handler receives GetUrl as a delegate, so it reads m_authenticationKey through the
        // instance rather than a value captured here.
        EndpointBehavior.Add( m_server, new EndpointBehavior(
            new IClientMessageInspector[]
            {
                new AuthenticationHeaderHandler( GetUrl )
            }
        ) );

        // Both channels get the same 10-second receive timeout.
        m_server.Endpoint.Binding.ReceiveTimeout = new System.TimeSpan( 0, 0, 10 );

        m_server.Open();

        return m_server;
    }

    internal SecureServerClient GetSecureServerClient()
    {
        if ( m_secureServer != null )
        {
            return m_secureServer;
        }

        if ( m_secureServer == null )
        {
            // Unlike the plain channel, this one builds its own Transport-mode binding in code, so
            // the address must use HTTPS; BuildUrl gets true here.
            var endpointAddress = m_isUrl ? new System.ServiceModel.EndpointAddress( new System.Uri( m_serviceUrl ), BuildEndpointHeaders() ) : new System.ServiceModel.EndpointAddress( new System.Uri( global::RalleZa.Service.Configuration.ServerUrlFactory.BuildUrl( m_serverAddress, true ) ), BuildEndpointHeaders() );
            var basicHttpBinding = new BasicHttpBinding( BasicHttpSecurityMode.Transport );

            var readerQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            readerQuotas.MaxStringContentLength = 50 * 1024 * 1024;
            readerQuotas.MaxArrayLength = 50 * 1024 * 1024;
            readerQuotas.MaxBytesPerRead = 50 * 1024 * 1024;
            readerQuotas.MaxNameTableCharCount = 50 * 1024 * 1024;
            readerQuotas.MaxDepth = 32;

            if ( m_getUseProxySetting )
            {
                basicHttpBinding.UseDefaultWebProxy = true;

                System.Net.WebRequest.DefaultWebProxy = System.Net.WebRequest.GetSystemWebProxy();
            }
            else
            {
                if ( m_proxySettings != null )
                {
                    basicHttpBinding.UseDefaultWebProxy = true;

                    var proxy = new System.Net.WebProxy( m_proxySettings.Server, m_proxySettings.Port );
                    proxy.Credentials = new System.Net.NetworkCredential( m_proxySettings.Username, m_proxySettings.Password );

                    System.Net.WebRequest.DefaultWebProxy = proxy;
                }
                else
                {
                    basicHttpBinding.UseDefaultWebProxy = false;

                    System.Net.WebRequest.DefaultWebProxy = null;
                }
            }

            basicHttpBinding.MaxBufferSize = 50 * 1024 * 1024;
            basicHttpBinding.MaxReceivedMessageSize = 50 * 1024 * 1024;
            basicHttpBinding.ReaderQuotas = readerQuotas;

            m_secureServer = new SecureServerClient( basicHttpBinding, endpointAddress );

            // ClientMessageSecurityInspector works through a SecurityHandler that reads and writes
            // RuntimeSettings, so tokens and keys from a sync apply to every secure channel opened
            // afterwards. The header handler gets GetUrl2, which yields null for clients built by
            // CreateSecure.
            global::ELLEDEX.Framework.Utils.WCF.EndpointBehavior.Add( m_secureServer, new global::ELLEDEX.Framework.Utils.WCF.EndpointBehavior(
                new System.ServiceModel.Dispatcher.IClientMessageInspector[]
                {
                    new ClientMessageSecurityInspector( new SecurityHandler(), false ),
                    new AuthenticationHeaderHandler( GetUrl2 )
                }
            ) );

            m_secureServer.Endpoint.Binding.ReceiveTimeout = new System.TimeSpan( 0, 0, 10 );
        }

        // Reached only when the channel was just built, because a cached one returns early, so
        // Open runs once per channel.
        m_secureServer.Open();

        return m_secureServer;
    }

    internal bool CheckCredentials()
    {
        return IsPasswordValid( m_serverAddress, GetPassword() );
    }

    internal string GetAgentSecret()
    {
        return ResetStats( m_serverAddress, GetPassword() );
    }

    /// <summary>
    /// On a secure instance the call goes through ExecuteSecureServerOperation so a resync fault
    /// sets SyncRequired; on the plain path faults pass through without setting it.
    /// </summary>
    internal void ReloadPCConfiguration( string computerName, global::RalleZa.Types.PCConfiguration PCConfigurationData )
    {
        if ( m_isSecure == true )
        {
            ExecuteSecureServerOperation( ss => ss.ReloadPCConfigurationXml( m_serverAddress, GetPassword(), computerName, global::RalleZa.Types.PCConfiguration.ConfigurationToXml( PCConfigurationData ) ) );
        }
        else
        {
            GetServerClient().ReloadPCConfigurationXml( m_serverAddress, GetPassword(), computerName, global::RalleZa.Types.PCConfiguration.ConfigurationToXml( PCConfigurationData ) );
        }
    }

    /// <summary>
    /// Routing matches ReloadPCConfiguration; the agent is identified by
    /// RuntimeSettings.ComputerIdentifier.
    /// </summary>
    internal void ChangeAgentGroup( long agentGroupId )
    {
        if ( m_isSecure == true )
        {
            ExecuteSecureServerOperation( ss => ss.ChangeAgentGroupId( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier, agentGroupId ) );
        }
        else
        {
            GetServerClient().ChangeAgentGroupId( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier, agentGroupId );
        }
    }

    /// <summary>
    /// Only plain instances can sync, which is why Resync builds its sync client with Create.
    /// </summary>
    internal SyncResponse Sync2( SyncRequest syncRequest )
    {
        if ( m_isSecure == true )
        {
            throw new global::System.NotSupportedException( @"Unsupported version of the product." );
        }

        return GetServerClient().Sync( syncRequest );
    }

    public void Dispose()
    {
        Dispose( true );
        System.GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Channels are closed before the password is disposed, and both end up null, so a second
    /// Dispose does nothing and GetPassword then returns an empty string.
    /// </summary>
    protected void Dispose( bool disposing )
    {
        if ( disposing )
        {
            if ( m_server != null || m_secureServer != null )
            {
                CloseChannels();
            }

            if ( m_password != null )
            {
                m_password.Dispose();
                m_password = null;
            }
        }
    }

    /// <summary>
    /// A null password, as for a password-less CreateClient, CreateFromSecureCredential, or after
    /// Dispose, yields an empty string rather than null.
    /// </summary>
    internal string GetPassword()
    {
        if ( m_password == null )
        {
            return string.Empty;
        }

        return SecureTextBox.GetSecureText( m_password );
    }

    /// <summary>
    /// A null operation returns default(T) without opening a channel. Only
    /// ResyncMessageSecurityFault is intercepted: it sets SyncRequired and is rethrown with its
    /// stack kept, while other exceptions pass untouched.
    /// </summary>
    private T ExecuteSecureServerOperation<T>( System.Func<ISecureServer, T> operation )
    {
        if ( operation == null )
        {
            return default( T );
        }

        try
        {
            var opResult = operation( GetSecureServerClient() );

            return opResult;
        }
        catch ( FaultException<ResyncMessageSecurityFault> resyncMessageSecurityFault )
        {
            ResyncRequired( resyncMessageSecurityFault );
            throw;
        }
    }

    private void ExecuteSecureServerOperation( System.Action<ISecureServer> operation )
    {
        if ( operation == null )
        {
            return;
        }

        try
        {
            operation( GetSecureServerClient() );
        }
        catch ( FaultException<ResyncMessageSecurityFault> resyncMessageSecurityFault )
        {
            ResyncRequired( resyncMessageSecurityFault );
            throw;
        }
    }

    /// <summary>
    /// The fault is not inspected; any such fault only marks a sync as pending for the next Resync.
    /// </summary>
    private static void ResyncRequired( FaultException<ResyncMessageSecurityFault> fault )
    {
        RuntimeSettings.SyncRequired = true;
    }

    private string GetUrl()
    {
        return m_authenticationKey;
    }

    private string GetUrl2()
    {
        return m_authenticationKey;
    }

    /// <summary>
    /// Each of these passes the server address and decoded password to one ISecureServer call; the
    /// last three also pass RuntimeSettings.ComputerIdentifier.
    /// </summary>
    private MobileDevice[] GetRegisteredMobile( ISecureServer secureService )
    {
        return secureService.GetRegisteredMobileDevices( m_serverAddress, GetPassword() );
    }

    private ComputerInformation[] GetComputerInformationDetails( ISecureServer secureService )
    {
        return secureService.GetRegisteredComputers( m_serverAddress, GetPassword() );
    }

    private AssociatedAccount[] GetAssociatedAccounts( ISecureServer secureService )
    {
        return secureService.GetAssociatedAccounts( m_serverAddress, GetPassword() );
    }

    private IPRestriction[] GetIpRestrictionData( ISecureServer secureService )
    {
        return secureService.GetIPRestrictions( m_serverAddress, GetPassword() );
    }

    private ReportCollectionSettings GetMonitorDataCollectedData( ISecureServer secureService )
    {
        return secureService.GetReportCollectionSettings( m_serverAddress, GetPassword() );
    }

    private OrganizationTree[] GetOrganizationalTree( ISecureServer secureService )
    {
        return secureService.GetOrganizationalTree( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier );
    }

    private int GetCentralManagementVersion( ISecureServer secureService )
    {
        return secureService.GetCentralManagementVersion( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier );
    }

    private bool UnregisterComputer( ISecureServer secureService )
    {
        return secureService.UnregisterSystem( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier );
    }

    /// <summary>
    /// Gives the message security inspector access to RuntimeSettings: the getters return what
    /// Resync stored, and PersistSymmetricKeyPair writes a new pair back to the shared setting,
    /// where later channels and instances read it.
    /// </summary>
    private sealed class SecurityHandler
        : IClientMessageSecurityHandler
    {
        public MessageSecurityProvider GetLocalProvider()
        {
            return RuntimeSettings.GetAgentSecurityProvider( false );
        }

        public MessageSecurityProvider GetServerProvider()
        {
            return RuntimeSettings.GetServerSecurityProvider();
        }

        public string GetAgentToken()
        {
            return RuntimeSettings.AgentToken;
        }

        public string GetServerToken()
        {
            return RuntimeSettings.ServerToken;
        }

        public SymmetricKeyPair GetSymmetricKeyPair()
        {
            return RuntimeSettings.SymmetricKeyPair;
        }

        public void PersistSymmetricKeyPair( SymmetricKeyPair symmetricKeyPair )
        {
            RuntimeSettings.SymmetricKeyPair = symmetricKeyPair;
        }
    }
}
