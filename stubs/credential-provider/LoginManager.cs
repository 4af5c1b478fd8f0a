// Stand-in for the Windows sign-in integration: the credential provider that the LoginProvider
// module adds to the Windows logon screen, which signs users in with the credentials the agent
// hands it. Windows' logon is not rebuilt: here no credential provider is supported or installed,
// installing or removing one is refused, and a login request finds no provider to resolve it.
using System;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.Login
{
    public static class LoginManager
    {
        /// <summary>Whether this system's logon takes a credential provider; not here.</summary>
        public static bool IsCredentialProviderSupported()
        {
            return false;
        }

        public static bool IsCredentialProviderInstalled()
        {
            return false;
        }

        public static void InstallCredentialProvider()
        {
            throw new PlatformNotSupportedException("This system's logon takes no credential provider.");
        }

        public static void Uninstall()
        {
            throw new PlatformNotSupportedException("This system's logon takes no credential provider.");
        }

        /// <summary>Removes the first version's credential provider where it is; it never is here.</summary>
        public static void UninstallV1IfExists()
        {
        }

        /// <summary>Hands the credentials to the credential provider; with none installed there is nothing to resolve.</summary>
        public static void SendLoginRequest(LoginCredentialSettings credential)
        {
        }
    }
}
