/*
 * Sends remote desktop agent status to an ASMX web service from background tasks. One constructor
 * authenticates with a username and password and the other with a JWT, and GetCredential uses the
 * JWT whenever one is set. Each public method builds a request; ConfirmAgentStarted or
 * SetAgentStatus then opens a fresh connection factory, calls the service, releases the connection
 * and disposes the factory. Service errors are traced rather than thrown, so callers never learn
 * of a failed update.
 */
using ELLEDEX.Framework.Utils.Net;
using RalleZa;
using RalleZa.Common.Types;
using RalleZa.Service.RemoteDesktop;
using RalleZa.Types;
using RalleZa.Types.Utils;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RemoteDesktopService = RalleZa.Service.RemoteDesktop.RemoteDesktop;

public sealed class RemoteDesktopStatusNotifier {

    private const string LogCategory = "";
    private const string ConfirmStartupFailedMessage = "";
    private const string SetStatusFailedMessage = "";
    private const string StatusUpdateFailedMessage = "";
    private const string SetAgentStatusFailedMessage = "";
    private const string SetAgentStatusTaskFailedMessage = "";
    private const string LegacySchemePrefix = "";
    private const string SchemePrefix = "";
    private const string ServicePathSuffix = "";
    private const string DefaultHostPrefix = "";
    private const string DefaultHostSuffix = "";
    private const string ShardHostPrefix = "";
    private const string ShardHostSeparator = "";

    private readonly string _username;
    private readonly SecureString _password;
    /// <summary>
    /// Set only by the JWT constructor; when non-null it replaces the password as the credential.
    /// </summary>
    private readonly string _jwt;
    private readonly string _machineIdentifier;
    private readonly bool _useProxy;
    private readonly ProxySettings _proxySettings;
    /// <summary>
    /// When false, the server URL is derived from the username each time a connection factory is
    /// made.
    /// </summary>
    private readonly bool _useCustomServer;
    private readonly string _serverUrl;

    internal RemoteDesktopStatusNotifier(string username, SecureString password, string machineIdentifier, bool useProxy, ProxySettings proxySettings, bool useCustomServer, string serverUrl) {
        _username = username;
        _password = password;
        _jwt = null;
        _machineIdentifier = machineIdentifier;
        _useProxy = useProxy;
        _proxySettings = proxySettings;
        _useCustomServer = useCustomServer;
        // The normalized custom URL is kept even when custom server use is off;
        // CreateConnectionFactory then ignores it.
        _serverUrl = NormalizeServerUrl(serverUrl);
    }

    internal RemoteDesktopStatusNotifier(AgentGroupJWT agentGroupJwt, string machineIdentifier, bool useProxy, ProxySettings proxySettings) {
        if (agentGroupJwt == null) {
            throw new ArgumentNullException(nameof(agentGroupJwt));
        }
        _username = string.Empty;
        _password = null;
        _machineIdentifier = machineIdentifier;
        _jwt = agentGroupJwt.JWT;
        _useProxy = useProxy;
        _proxySettings = proxySettings;
        // The JWT path always uses _serverUrl. With no server in the token, it falls back to the
        // default URL built from the empty username, whose character sum is zero, giving shard 0.
        _useCustomServer = true;
        _serverUrl = string.IsNullOrWhiteSpace(agentGroupJwt.Server) ? GetDefaultServerUrl(_username) : NormalizeServerUrl(agentGroupJwt.Server);
    }

    /// <summary>
    /// Lower-cases the whole URL and, if it starts with the legacy prefix, removes every occurrence
    /// of that prefix. It then adds the scheme prefix and the service path suffix when they are
    /// absent. Null passes through unchanged.
    /// </summary>
    private static string NormalizeServerUrl(string serverUrl) {
        if (serverUrl == null) {
            return null;
        }
        string url = serverUrl.ToLower();
        if (url.StartsWith(LegacySchemePrefix)) {
            url = url.Replace(LegacySchemePrefix, null);
        }
        if (!url.StartsWith(SchemePrefix)) {
            url = SchemePrefix + url;
        }
        if (!url.EndsWith(ServicePathSuffix)) {
            url += ServicePathSuffix;
        }
        return url;
    }

    /// <summary>
    /// Picks a shard host from the lower-cased username by taking the sum of its character codes
    /// modulo 20, so "ab" gives 97 + 98 = 195 and shard 15. A null username gets the unsharded
    /// default host instead.
    /// </summary>
    private static string GetDefaultServerUrl(string username) {
        if (username == null) {
            return DefaultHostPrefix + GlobalBrandConfig.Instance.DomainBaseName + DefaultHostSuffix;
        }
        int shard = 0;
        foreach (char character in username.ToLower()) {
            shard += character;
        }
        shard %= 20;
        return ShardHostPrefix + shard.ToString() + ShardHostSeparator + GlobalBrandConfig.Instance.DomainBaseName + ServicePathSuffix;
    }

    private AsmxConnectionFactory<RemoteDesktopService> CreateConnectionFactory() {
        if (_useCustomServer) {
            return new AsmxConnectionFactory<RemoteDesktopService>(_serverUrl, _useProxy, _proxySettings);
        }
        return new AsmxConnectionFactory<RemoteDesktopService>(GetDefaultServerUrl(_username), _useProxy, _proxySettings);
    }

    /// <summary>
    /// Copies the secure password into a managed char array through an unmanaged Unicode buffer.
    /// The finally block zeroes and frees that buffer even if the copy throws, and the returned
    /// string holds the plain password.
    /// </summary>
    private string GetCredential() {
        if (_jwt != null) {
            return _jwt;
        }
        char[] passwordChars = new char[_password.Length];
        IntPtr passwordPointer = IntPtr.Zero;
        try {
            passwordPointer = Marshal.SecureStringToGlobalAllocUnicode(_password);
            Marshal.Copy(passwordPointer, passwordChars, 0, _password.Length);
        } finally {
            if (passwordPointer != IntPtr.Zero) {
                Marshal.ZeroFreeGlobalAllocUnicode(passwordPointer);
            }
        }
        return new string(passwordChars);
    }

    /// <summary>
    /// A protocol version of zero or below takes the startup confirmation path with a CUSTOM error;
    /// higher versions send an agent status carrying the error code.
    /// </summary>
    internal void SendStartupOrStatusAsync(int protocolVersion, string sessionId, string agentId, string clientId, string systemId, string errorMessage, int errorCode) {
        Task.Factory.StartNew(() => {
            try {
                if (protocolVersion <= 0) {
                    RDConfirmStartupRequest startupRequest = new RDConfirmStartupRequest {
                        AgentId = agentId,
                        ClientId = clientId,
                        AgentVersionCode = 0,
                        Error = RDErrorType.CUSTOM,
                        ErrorMessage = errorMessage,
                        AgentSupportedFeatures = string.Empty
                    };
                    ConfirmAgentStarted(systemId, startupRequest);
                } else {
                    RDSetAgentStatusRequest statusRequest = new RDSetAgentStatusRequest {
                        SessionId = sessionId,
                        ClientId = clientId,
                        AgentId = agentId,
                        ErrorCode = errorCode
                    };
                    // Only error code 2 carries the message text; other codes send just the code.
                    if (errorCode == 2) {
                        statusRequest.ErrorMessage = errorMessage;
                    }
                    SetAgentStatus(systemId, statusRequest, SetStatusFailedMessage);
                }
            } catch (Exception ex) {
                // Catches what escapes request building or factory creation; failures of the
                // service call itself are already traced inside the helpers.
                TraceLog.Trace(LogCategory, StatusUpdateFailedMessage + ex.Message);
            }
        });
    }

    /// <summary>
    /// Uses the same version split as SendStartupOrStatusAsync but reports success: NONE on the
    /// startup path, and error code 0 with a fixed status of 5 otherwise.
    /// </summary>
    internal void ConfirmOrSetRunningStatus(int protocolVersion, string sessionId, string agentId, string clientId, string systemId) {
        Task.Factory.StartNew(() => {
            try {
                if (protocolVersion <= 0) {
                    RDConfirmStartupRequest startupRequest = new RDConfirmStartupRequest {
                        AgentId = agentId,
                        ClientId = clientId,
                        AgentVersionCode = 0,
                        Error = RDErrorType.NONE,
                        AgentSupportedFeatures = string.Empty
                    };
                    ConfirmAgentStarted(systemId, startupRequest);
                } else {
                    RDSetAgentStatusRequest statusRequest = new RDSetAgentStatusRequest {
                        SessionId = sessionId,
                        ClientId = clientId,
                        AgentId = agentId,
                        ErrorCode = 0,
                        Status = 5
                    };
                    SetAgentStatus(systemId, statusRequest, SetStatusFailedMessage);
                }
            } catch (Exception ex) {
                TraceLog.Trace(LogCategory, StatusUpdateFailedMessage + ex.Message);
            }
        });
    }

    /// <summary>
    /// Always uses the status call, whatever the protocol version, and passes the caller's status
    /// through unchanged.
    /// </summary>
    internal void SetAgentStatusAsync(string sessionId, string agentId, string clientId, string systemId, int status) {
        Task.Factory.StartNew(() => {
            try {
                RDSetAgentStatusRequest statusRequest = new RDSetAgentStatusRequest {
                    SessionId = sessionId,
                    ClientId = clientId,
                    AgentId = agentId,
                    ErrorCode = 0,
                    Status = status
                };
                SetAgentStatus(systemId, statusRequest, SetAgentStatusFailedMessage);
            } catch (Exception ex) {
                TraceLog.Trace(LogCategory, SetAgentStatusTaskFailedMessage + ex.Message);
            }
        });
    }

    private void ConfirmAgentStarted(string systemId, RDConfirmStartupRequest request) {
        // A new factory is made per call and disposed by the using block; the connection is
        // released only if GetConnection succeeded.
        using (AsmxConnectionFactory<RemoteDesktopService> connectionFactory = CreateConnectionFactory()) {
            RemoteDesktopService connection = null;
            try {
                connection = connectionFactory.GetConnection();
                // GetCredential runs on every call, so a password-based notifier converts the
                // secure string each time.
                connection.ConfirmAgentStarted(_username, GetCredential(), _machineIdentifier, systemId, request);
            } catch (Exception ex) {
                TraceLog.Trace(LogCategory, ConfirmStartupFailedMessage + ex.Message);
            } finally {
                if (connection != null) {
                    connectionFactory.ReleaseConnection(connection);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same flow as ConfirmAgentStarted, but the caller supplies the trace message, so
    /// each public method logs its own failure text.
    /// </summary>
    private void SetAgentStatus(string systemId, RDSetAgentStatusRequest request, string failureMessage) {
        using (AsmxConnectionFactory<RemoteDesktopService> connectionFactory = CreateConnectionFactory()) {
            RemoteDesktopService connection = null;
            try {
                connection = connectionFactory.GetConnection();
                connection.SetAgentStatus(_username, GetCredential(), _machineIdentifier, systemId, request);
            } catch (Exception ex) {
                TraceLog.Trace(LogCategory, failureMessage + ex.Message);
            } finally {
                if (connection != null) {
                    connectionFactory.ReleaseConnection(connection);
                }
            }
        }
    }
}
