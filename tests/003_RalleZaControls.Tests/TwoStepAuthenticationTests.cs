using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Controls.MFA;
using RalleZa.Types.MFA;
using Xunit;

namespace RalleZa.Controls.Tests
{
    // WinForms: run under xvfb-run.
    public class TwoStepAuthenticationTests
    {
        private const string RightCode = "123456";

        [Fact]
        public void CodeCheck_RefusesEmptyAndWrongCodesAndAcceptsTheRightOne()
        {
            List<string> checkedCodes = new List<string>();
            NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration configuration = new NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration();
            configuration.EnabledMFAProviderTypes = MFAProviderTypes.TOTP;
            configuration.ProcessAuthorizationFunc = (code, provider) =>
            {
                checkedCodes.Add(provider + ":" + code);
                MFAAuthorization authorization = new MFAAuthorization();
                authorization.AuthorizationResult = code == RightCode ? MFAAuthorizationResult.Approved : MFAAuthorizationResult.Denied;
                return authorization;
            };

            int messageBoxes = 0;
            DialogResult result;
            using (NewTwoStepAuthentication dialog = new NewTwoStepAuthentication(configuration))
            using (Timer closer = new Timer())
            using (Timer typist = new Timer())
            {
                // Each refusal shows a message box; this timer answers it, also inside the box's own loop.
                closer.Interval = 50;
                closer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != dialog)
                        {
                            messageBoxes++;
                            form.Close();
                            return;
                        }
                    }
                };

                // Types one code per tick and presses OK; gives up with Cancel if the dialog stays open.
                string[] codes = { string.Empty, "654321", RightCode };
                int step = 0;
                typist.Interval = 300;
                typist.Tick += (sender, e) =>
                {
                    typist.Stop();
                    if (step < codes.Length)
                    {
                        dialog.Controls.Find("textOTPCode", true)[0].Text = codes[step++];
                        ((Button)dialog.Controls.Find("bOK", true)[0]).PerformClick();
                        typist.Start();
                    }
                    else
                    {
                        ((Button)dialog.Controls.Find("bCancel", true)[0]).PerformClick();
                    }
                };

                closer.Start();
                typist.Start();
                result = dialog.ShowDialog();
            }

            Assert.Equal(new[] { "TOTP:654321", "TOTP:" + RightCode }, checkedCodes);
            Assert.Equal(2, messageBoxes);
            Assert.Equal(DialogResult.OK, result);
        }
        [Fact]
        public void PushApproval_ClosesTheDialogWithOk()
        {
            int checks = 0;
            NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration configuration = new NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration();
            configuration.EnabledMFAProviderTypes = MFAProviderTypes.Push | MFAProviderTypes.TOTP;
            configuration.CheckStatusFunc = () =>
            {
                checks++;
                MFAAuthorization authorization = new MFAAuthorization();
                authorization.AuthorizationResult = MFAAuthorizationResult.Approved;
                return authorization;
            };

            DialogResult result;
            using (NewTwoStepAuthentication dialog = new NewTwoStepAuthentication(configuration))
            using (Timer giveUp = new Timer())
            {
                // The dialog checks every 5 seconds; Cancel after 8 if the approval did not close it.
                giveUp.Interval = 8000;
                giveUp.Tick += (sender, e) => ((Button)dialog.Controls.Find("bCancel", true)[0]).PerformClick();
                giveUp.Start();
                result = dialog.ShowDialog();
            }

            Assert.Equal(1, checks);
            Assert.Equal(DialogResult.OK, result);
        }
    }
}
