using RalleZa.Service.Configuration;
using RalleZa.Types.MFA;

public partial class MfaLoginForm
{
    /// <summary>
    /// The server calls of one two-step sign-in, for the user the context holds: each opens a
    /// client with the owner's proxy choice. The request, status and code calls of the newer
    /// methods and the older method's code check share the name lx, told apart by their parameters.
    /// </summary>
    private sealed partial class AuthorizationContext
    {
        private MonitorClient CreateClient()
        {
            return MonitorClient.CreateClient(userName, password, Owner.useProxy, Owner.proxySettings, saveCredentials, token);
        }

        private MFARequestParameters Parameters()
        {
            return new MFARequestParameters { ComputerOrDeviceIdentifier = RuntimeSettings.ComputerIdentifier, RequestingApplication = Owner.Text, RequestedFeature = userDomain, RequestingComputerOrDevice = machineId };
        }

        public MFARequest lx()
        {
            using (MonitorClient client = CreateClient())
            {
                return client.RequestTwoStepAuthorization(Parameters());
            }
        }

        public MFAAuthorization lx(MFARequest request)
        {
            using (MonitorClient client = CreateClient())
            {
                return client.CheckTwoStepAuthorization(new MFAAuthorizationCheckParameters { RequestIdentifier = request.Identifier });
            }
        }

        public MFAAuthorization lx(MFARequest request, string code, MFAProviderTypes provider)
        {
            using (MonitorClient client = CreateClient())
            {
                return client.ProcessTwoStepAuthorization(new MFAProcessAuthorizationRequestParameters { RequestIdentifier = request.Identifier, Code = code, ProviderType = provider });
            }
        }

        public bool lx(string legacyToken, string code)
        {
            using (MonitorClient client = CreateClient())
            {
                return client.ValidateTwoStepAuthentication(RuntimeSettings.ComputerIdentifier, legacyToken, code);
            }
        }

        public string ctu()
        {
            MFARequestParameters parameters = Parameters();
            using (MonitorClient client = CreateClient())
            {
                return client.RequestTwoStepAuthentication(parameters.ComputerOrDeviceIdentifier, parameters.RequestingApplication, parameters.RequestedFeature, parameters.RequestingComputerOrDevice);
            }
        }

        /// <summary>The brand's web site, where the user's sign-in methods are set.</summary>
        public string ly()
        {
            return CustomerSettings.ACTIVE_CONFIGURATION.WebSite;
        }
    }
}
