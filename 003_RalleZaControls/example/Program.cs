using System;
using System.Drawing;
using System.Windows.Forms;
using RalleZa.Controls.Authentication;
using RalleZa.Controls.Feedback;
using RalleZa.Controls.MFA;
using RalleZa.Types.MFA;

namespace RalleZa.Controls.Example
{
    /// <summary>
    /// A form with a rating control and the waiting indicator; at start it opens the two-step
    /// authentication dialog. The example's callbacks stand in for the server: the passcode 123456
    /// and the backup code 12345678 are approved, other codes are denied, and the push request stays
    /// pending unless the program was started with --approve. Then the first check (after 5
    /// seconds) approves it, and the program prints the result and ends.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            bool approvePush = Array.IndexOf(args, "--approve") >= 0;

            Application.EnableVisualStyles();

            Form form = new Form();
            form.Text = "RalleZa.Controls example";
            form.ClientSize = new Size(300, 90);
            form.StartPosition = FormStartPosition.CenterScreen;

            RatingControl rating = new RatingControl();
            rating.Location = new Point(12, 12);
            rating.CurrentRating = 3;
            form.Controls.Add(rating);

            AuthWaitingControl waiting = new AuthWaitingControl();
            waiting.Location = new Point(223, 12);
            form.Controls.Add(waiting);

            Button signIn = new Button();
            signIn.Text = "Sign in...";
            signIn.Location = new Point(12, 45);
            signIn.Click += (sender, e) =>
            {
                Console.WriteLine("two-step authentication: " + OpenDialog(form, approvePush) + ", rating: " + rating.CurrentRating);
                if (approvePush)
                    form.Close();
            };
            form.Controls.Add(signIn);

            form.Shown += (sender, e) => signIn.PerformClick();
            form.FormClosed += (sender, e) => Console.WriteLine("rating: " + rating.CurrentRating);

            Application.Run(form);
            return 0;
        }

        private static DialogResult OpenDialog(IWin32Window owner, bool approvePush)
        {
            NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration configuration = new NewTwoStepAuthentication.NewTwoStepAuthenticationConfiguration();
            configuration.EnabledMFAProviderTypes = MFAProviderTypes.Push | MFAProviderTypes.TOTP;
            configuration.CheckStatusFunc = () => Answer(approvePush ? MFAAuthorizationResult.Approved : MFAAuthorizationResult.Pending);
            configuration.ProcessAuthorizationFunc = (code, provider) =>
            {
                string rightCode = provider == MFAProviderTypes.TOTP ? "123456" : "12345678";
                return Answer(code == rightCode ? MFAAuthorizationResult.Approved : MFAAuthorizationResult.Denied);
            };

            using (NewTwoStepAuthentication dialog = new NewTwoStepAuthentication(configuration))
            {
                return dialog.ShowDialog(owner);
            }
        }

        private static MFAAuthorization Answer(MFAAuthorizationResult result)
        {
            MFAAuthorization authorization = new MFAAuthorization();
            authorization.AuthorizationResult = result;
            return authorization;
        }
    }
}
