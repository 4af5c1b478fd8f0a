/*
 * Turns a Remote Desktop disconnect reason into a localized message from the Strings resources.
 * One switch maps each known reason to its own resource, and a few related codes share one
 * message. Any other value falls back to a generic unknown-error text followed by the value's
 * name. Nothing is cached or shared, so the static method can be called from any thread in any
 * order.
 */
using RalleZa.Common.Integrations.Virtualization.Lists;
using RalleZa.Service.RemoteControl.Processing.RdpHost;

using static RalleZa.Service.RemoteControl.Processing.RdpHost.DisconnectReason;

/// <summary>
/// Holds no state; callers use only the static lookup below.
/// </summary>
internal sealed class DisconnectReasonMessages
{
    /// <summary>
    /// Always returns a non-null message built from resources. Known reasons return a resource
    /// string as it stands, and unknown reasons get a generic text with the reason appended. The
    /// cases are unqualified because of the using static directive, so a new enum member only needs
    /// a case and a matching Strings entry.
    /// </summary>
    public static string GetDisconnectReasonMessage(DisconnectReason disconnectReason)
    {
        switch (disconnectReason)
        {
            // The cases up to the SSL_ERR group cover connection, network, security, licensing and
            // resource failures, and each one returns a resource named after the enum member.
            case disconnectReasonAtClientWinsockFDCLOSE:
                return Strings.WindowsDisconnectReasonDisconnectReasonAtClientWinsockFDCLOSE;

            case disconnectReasonByServer:
                return Strings.WindowsDisconnectReasonDisconnectReasonByServer;

            case disconnectReasonClientDecompressionError:
                return Strings.WindowsDisconnectReasonDisconnectReasonClientDecompressionError;

            case disconnectReasonConnectionTimedOut:
                return Strings.WindowsDisconnectReasonDisconnectReasonConnectionTimedOut;

            case disconnectReasonDecryptionError:
                return Strings.WindowsDisconnectReasonDisconnectReasonDecryptionError;

            case disconnectReasonDNSLookupFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonDNSLookupFailed;

            // The second DNS lookup code has its own resource, unlike the duplicated security and
            // memory codes below, so it can be worded differently from the first.
            case disconnectReasonDNSLookupFailed2:
                return Strings.WindowsDisconnectReasonDisconnectReasonDNSLookupFailed2;

            case disconnectReasonEncryptionError:
                return Strings.WindowsDisconnectReasonDisconnectReasonEncryptionError;

            case disconnectReasonGetHostByNameFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonGetHostByNameFailed;

            case disconnectReasonHostNotFound:
                return Strings.WindowsDisconnectReasonDisconnectReasonHostNotFound;

            case disconnectReasonInternalError:
                return Strings.WindowsDisconnectReasonDisconnectReasonInternalError;

            // Both internal security error codes fall through to one shared message, so the user
            // sees the same text for either.
            case disconnectReasonInternalSecurityError:
            case disconnectReasonInternalSecurityError2:
                return Strings.WindowsDisconnectReasonDisconnectReasonInternalSecurityError;

            case disconnectReasonInvalidEncryption:
                return Strings.WindowsDisconnectReasonDisconnectReasonInvalidEncryption;

            case disconnectReasonInvalidIP:
                return Strings.WindowsDisconnectReasonDisconnectReasonInvalidIP;

            case disconnectReasonInvalidServerSecurityInfo:
                return Strings.WindowsDisconnectReasonDisconnectReasonInvalidServerSecurityInfo;

            case disconnectReasonInvalidSecurityData:
                return Strings.WindowsDisconnectReasonDisconnectReasonInvalidSecurityData;

            case disconnectReasonInvalidIPAddr:
                return Strings.WindowsDisconnectReasonDisconnectReasonInvalidIPAddr;

            case disconnectReasonLicensingFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonLicensingFailed;

            case disconnectReasonLicensingTimeout:
                return Strings.WindowsDisconnectReasonDisconnectReasonLicensingTimeout;

            case disconnectReasonLocalNotError:
                return Strings.WindowsDisconnectReasonDisconnectReasonLocalNotError;

            case disconnectReasonNoInfo:
                return Strings.WindowsDisconnectReasonDisconnectReasonNoInfo;

            // All three out-of-memory codes share one message; adding a fourth variant only needs
            // another case label here.
            case disconnectReasonOutOfMemory:
            case disconnectReasonOutOfMemory2:
            case disconnectReasonOutOfMemory3:
                return Strings.WindowsDisconnectReasonDisconnectReasonOutOfMemory;

            case disconnectReasonRemoteByUser:
                return Strings.WindowsDisconnectReasonDisconnectReasonRemoteByUser;

            case disconnectReasonServerCertificateUnpackErr:
                return Strings.WindowsDisconnectReasonDisconnectReasonServerCertificateUnpackErr;

            case disconnectReasonSocketConnectFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonSocketConnectFailed;

            case disconnectReasonSocketRecvFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonSocketRecvFailed;

            case disconnectReasonTimeoutOccurred:
                return Strings.WindowsDisconnectReasonDisconnectReasonTimeoutOccurred;

            case disconnectReasonTimerError:
                return Strings.WindowsDisconnectReasonDisconnectReasonTimerError;

            case disconnectReasonWinsockSendFailed:
                return Strings.WindowsDisconnectReasonDisconnectReasonWinsockSendFailed;

            // The SSL_ERR cases report credential and account problems met during authentication,
            // such as expired passwords, locked accounts or a wrong smart card PIN.
            case SSL_ERR_ACCOUNT_DISABLED:
                return Strings.WindowsDisconnectReasonSSL_ERR_ACCOUNT_DISABLED;

            case SSL_ERR_ACCOUNT_EXPIRED:
                return Strings.WindowsDisconnectReasonSSL_ERR_ACCOUNT_EXPIRED;

            case SSL_ERR_ACCOUNT_LOCKED_OUT:
                return Strings.WindowsDisconnectReasonSSL_ERR_ACCOUNT_LOCKED_OUT;

            case SSL_ERR_ACCOUNT_RESTRICTION:
                return Strings.WindowsDisconnectReasonSSL_ERR_ACCOUNT_RESTRICTION;

            case SSL_ERR_CERT_EXPIRED:
                return Strings.WindowsDisconnectReasonSSL_ERR_CERT_EXPIRED;

            case SSL_ERR_DELEGATION_POLICY:
                return Strings.WindowsDisconnectReasonSSL_ERR_DELEGATION_POLICY;

            case SSL_ERR_FRESH_CRED_REQUIRED_BY_SERVER:
                return Strings.WindowsDisconnectReasonSSL_ERR_FRESH_CRED_REQUIRED_BY_SERVER;

            case SSL_ERR_LOGON_FAILURE:
                return Strings.WindowsDisconnectReasonSSL_ERR_LOGON_FAILURE;

            case SSL_ERR_NO_AUTHENTICATING_AUTHORITY:
                return Strings.WindowsDisconnectReasonSSL_ERR_NO_AUTHENTICATING_AUTHORITY;

            case SSL_ERR_NO_SUCH_USER:
                return Strings.WindowsDisconnectReasonSSL_ERR_NO_SUCH_USER;

            case SSL_ERR_PASSWORD_EXPIRED:
                return Strings.WindowsDisconnectReasonSSL_ERR_PASSWORD_EXPIRED;

            case SSL_ERR_PASSWORD_MUST_CHANGE:
                return Strings.WindowsDisconnectReasonSSL_ERR_PASSWORD_MUST_CHANGE;

            case SSL_ERR_POLICY_NTLM_ONLY:
                return Strings.WindowsDisconnectReasonSSL_ERR_POLICY_NTLM_ONLY;

            case SSL_ERR_SMARTCARD_CARD_BLOCKED:
                return Strings.WindowsDisconnectReasonSSL_ERR_SMARTCARD_CARD_BLOCKED;

            case SSL_ERR_SMARTCARD_WRONG_PIN:
                return Strings.WindowsDisconnectReasonSSL_ERR_SMARTCARD_WRONG_PIN;

            // Enum ToString gives the member name when the value is defined and the number
            // otherwise. An unmapped value such as 12345 therefore yields the unknown-error text
            // followed by "12345", so the raw code still reaches the log or the user.
            default:
                return Strings.WindowsDisconnectReasonUnknownError + disconnectReason.ToString();
        }
    }
}
