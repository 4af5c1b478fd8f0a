using System.Windows.Forms;
using RalleZa.Types.MFA;

namespace RalleZa.Controls.MFA
{
    /// <summary>
    /// Runs the two-step sign-in: asks the server whether a second step is needed and, when it is,
    /// shows the two-step dialog with the methods the request allows, checking what the user
    /// enters through the configuration's calls.
    /// </summary>
    public class MFARequestFactory
    {
        private readonly MFARequestFactoryConfiguration configuration;

        public MFARequestFactory(MFARequestFactoryConfiguration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// True when the second step was passed, false when it was refused or cancelled, null when
        /// the server asked for none.
        /// </summary>
        public bool? RequestAuthorization()
        {
            MFARequest request = configuration.RequestAuthorizationFunc();
            if (request == null)
            {
                return null;
            }
            NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration dialog = new NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration();
            if (request.IsLegacyProvider)
            {
                string token = configuration.RequestAuthorizationLegacyFunc();
                dialog.EnabledMFAProviderTypes = MFAProviderTypes.TOTP;
                dialog.ProcessAuthorizationFunc = (code, provider) => new MFAAuthorization { AuthorizationResult = configuration.ProcessAuthorizationLegacyFunc(token, code) ? MFAAuthorizationResult.Approved : MFAAuthorizationResult.Denied };
            }
            else
            {
                dialog.EnabledMFAProviderTypes = request.EnabledProviderTypes;
                dialog.CheckStatusFunc = () => configuration.CheckAuthorizationStatusFunc(request);
                dialog.ProcessAuthorizationFunc = (code, provider) => configuration.ProcessAuthorizationFunc(request, code, provider);
            }
            using (NewTwoStepAuthentication form = new NewTwoStepAuthentication(dialog))
            {
                bool passed = form.ShowDialog() == DialogResult.OK;
                if (passed && request.IsLegacyProvider && configuration.GetLegacyProviderUpgradeLinkFunc != null)
                {
                    MessageBox.Show("Two factor authentication with a passcode only is being replaced. Move to the newer methods at " + configuration.GetLegacyProviderUpgradeLinkFunc(), "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return passed;
            }
        }
    }
}
