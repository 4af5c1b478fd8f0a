using System;
using RalleZa.Types.MFA;

namespace RalleZa.Controls.MFA
{
    /// <summary>
    /// The server calls the two-step sign-in runs through. The newer methods (push, passcode,
    /// backup code) work on a request; the older passcode method works on a token.
    /// </summary>
    public class MFARequestFactoryConfiguration
    {
        /// <summary>Asks the server for a second step; null when it asks for none.</summary>
        public Func<MFARequest> RequestAuthorizationFunc;

        /// <summary>Asks for a second step with the older passcode method; gives its token.</summary>
        public Func<string> RequestAuthorizationLegacyFunc;

        /// <summary>Whether a request was approved on a phone yet.</summary>
        public Func<MFARequest, MFAAuthorization> CheckAuthorizationStatusFunc;

        /// <summary>Checks a code entered for a request with the method it was entered for.</summary>
        public Func<MFARequest, string, MFAProviderTypes, MFAAuthorization> ProcessAuthorizationFunc;

        /// <summary>Checks a passcode entered for the older method's token.</summary>
        public Func<string, string, bool> ProcessAuthorizationLegacyFunc;

        /// <summary>Where the user moves from the older passcode method to the newer ones.</summary>
        public Func<string> GetLegacyProviderUpgradeLinkFunc;
    }
}
