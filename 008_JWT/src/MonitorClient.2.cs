using RalleZa.Service.Configuration;
using RalleZa.Service.Manager.SecureServerService;
using RalleZa.Types;
using RalleZa.Types.Authorization;
using RalleZa.Types.InternalRequests;
using RalleZa.Types.MFA;

/// <summary>
/// The server calls of the manager's client: each goes over the secure channel when the client
/// was made with a password, over the plain one otherwise.
/// </summary>
public sealed partial class MonitorClient
{
    /// <summary>Signs in over the secure channel; the plain channel has no such call.</summary>
    internal AuthenticateResponse Authenticate( AuthenticateRequest request )
    {
        return ExecuteSecureServerOperation( ss => ss.Authenticate( request ) );
    }

    internal bool IsPasswordValid( string username, string password )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.IsValidAccount( username, password ) ) : GetServerClient().IsValidAccount( username, password );
    }

    /// <summary>Null when the server accepts the account, its error text otherwise.</summary>
    private string ResetStats( string username, string password )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.ValidateAccountWithErrorMessage( username, password ) ) : GetServerClient().ValidateAccountWithErrorMessage( username, password );
    }

    /// <summary>Removes this computer from the account on the server.</summary>
    internal bool UnregisterComputer()
    {
        return m_isSecure ? ExecuteSecureServerOperation<bool>( UnregisterComputer ) : GetServerClient().UnregisterSystem( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier );
    }

    internal MobileDevice[] GetMobileDevices()
    {
        return m_isSecure ? ExecuteSecureServerOperation<MobileDevice[]>( GetRegisteredMobile ) : GetServerClient().GetRegisteredMobileDevices( m_serverAddress, GetPassword() );
    }

    /// <summary>Blocks an active device, lets a blocked one in again.</summary>
    internal bool ToggleMobileDevice( string mobileDeviceIdentifier, bool active )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.BlockUnblockMobileDevice( m_serverAddress, GetPassword(), mobileDeviceIdentifier, active ) ) : GetServerClient().BlockUnblockMobileDevice( m_serverAddress, GetPassword(), mobileDeviceIdentifier, active );
    }

    internal bool RemoveMobileDevice( string mobileDeviceIdentifier )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.DeleteMobileDevice( m_serverAddress, GetPassword(), mobileDeviceIdentifier ) ) : GetServerClient().DeleteMobileDevice( m_serverAddress, GetPassword(), mobileDeviceIdentifier );
    }

    /// <summary>The computers of the account.</summary>
    internal ComputerInformation[] cyo()
    {
        return m_isSecure ? ExecuteSecureServerOperation<ComputerInformation[]>( GetComputerInformationDetails ) : GetServerClient().GetRegisteredComputers( m_serverAddress, GetPassword() );
    }

    /// <summary>A mobile device's access policy.</summary>
    internal MobileDeviceAccessPolicy cyw( string mobileDeviceIdentifier )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.GetMobileDeviceAccessPolicy( m_serverAddress, GetPassword(), mobileDeviceIdentifier ) ) : GetServerClient().GetMobileDeviceAccessPolicy( m_serverAddress, GetPassword(), mobileDeviceIdentifier );
    }

    /// <summary>Stores a mobile device's access policy.</summary>
    internal bool cad( MobileDeviceAccessPolicy policy )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.SetMobileDeviceAccessPolicy( m_serverAddress, GetPassword(), policy ) ) : GetServerClient().SetMobileDeviceAccessPolicy( m_serverAddress, GetPassword(), policy );
    }

    /// <summary>Starts a request the user completes in the browser, such as signing up a new agent.</summary>
    internal CreateInternalRequestResponseResult CreateNewInternalRequestGeneric( InternalRequestOperationType operationType, string userName, string payload )
    {
        return GetServerClient().CreateInternalRequest( operationType, userName, payload );
    }

    internal AgentRegistrationModel GetInternalRequestResult( string uniqueId )
    {
        return GetServerClient().GetAgentInternalRequestStatus( uniqueId );
    }

    internal ServerModuleInfo GetServerModuleInfo( int serverModuleType )
    {
        return GetServerClient().GetServerModuleInfo( serverModuleType );
    }

    /// <summary>The groups of the account's organization.</summary>
    internal OrganizationTree[] GetGroups()
    {
        return m_isSecure ? ExecuteSecureServerOperation<OrganizationTree[]>( GetOrganizationalTree ) : GetServerClient().GetOrganizationalTree( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier );
    }

    /// <summary>The token and full name an agent registers into a group with.</summary>
    internal AgentGroupRegistrationInfo GetGroupRegistration( long groupId )
    {
        return m_isSecure ? ExecuteSecureServerOperation( ss => ss.GetAgentGroup( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier, groupId ) ) : GetServerClient().GetAgentGroup( m_serverAddress, GetPassword(), RuntimeSettings.ComputerIdentifier, groupId );
    }

    /// <summary>Asks the server for a second sign-in step; null when it asks for none.</summary>
    internal MFARequest RequestTwoStepAuthorization( MFARequestParameters parameters )
    {
        return GetServerClient().RequestTwoStepAuthentication2( m_serverAddress, GetPassword(), parameters );
    }

    internal MFAAuthorization CheckTwoStepAuthorization( MFAAuthorizationCheckParameters parameters )
    {
        return GetServerClient().CheckTwoStepAuthorization( m_serverAddress, GetPassword(), parameters );
    }

    internal MFAAuthorization ProcessTwoStepAuthorization( MFAProcessAuthorizationRequestParameters parameters )
    {
        return GetServerClient().ProcessTwoStepAuthorization( m_serverAddress, GetPassword(), parameters );
    }

    /// <summary>The older passcode method: a token, then the passcode checked against it.</summary>
    internal string RequestTwoStepAuthentication( string computerIdentifier, string application, string feature, string computer )
    {
        return GetServerClient().RequestTwoStepAuthentication( m_serverAddress, GetPassword(), computerIdentifier, application, feature, computer );
    }

    internal bool ValidateTwoStepAuthentication( string computerIdentifier, string token, string code )
    {
        return GetServerClient().ValidateTwoStepAuthentication( m_serverAddress, GetPassword(), computerIdentifier, token, code );
    }
}
