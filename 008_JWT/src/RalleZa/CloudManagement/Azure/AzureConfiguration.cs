using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace RalleZa.CloudManagement.Azure
{
    /// <summary>
    /// The fields of one Azure subscription: its name and id and the management certificate (a
    /// PFX file and its password), with a test that reads the subscription's overview. The test
    /// reports its start and its end through OnConfigurationTested.
    /// </summary>
    public class AzureConfiguration : UserControl
    {
        public delegate void ConfigurationTestedHandler(string message, bool finished, bool failed);

        public event ConfigurationTestedHandler OnConfigurationTested;

        private readonly TextBox name = new TextBox { Width = 320 };
        private readonly TextBox subscriptionId = new TextBox { Width = 320 };
        private readonly TextBox certificateFile = new TextBox { Width = 260, ReadOnly = true };
        private readonly TextBox certificatePassword = new TextBox { Width = 320, UseSystemPasswordChar = true };
        private X509Certificate2 certificate;

        public AzureConfiguration()
        {
            Button browse = new Button { Text = "Browse...", AutoSize = true };
            browse.Click += (sender, e) => ChooseCertificate();
            Button test = new Button { Text = "Test connection", AutoSize = true };
            test.Click += (sender, e) => TestConnection();
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            layout.Controls.AddRange(new Control[] { Caption("Name"), name, Caption("Subscription ID"), subscriptionId, Caption("Management certificate (.pfx)"), certificateFile, browse, Caption("Certificate password"), certificatePassword, test });
            Controls.Add(layout);
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        }

        private void ChooseCertificate()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Certificates (*.pfx)|*.pfx|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    certificateFile.Text = dialog.FileName;
                    certificate = null;
                }
            }
        }

        public void SetSettings(AzureSettings settings)
        {
            name.Text = settings.Name;
            subscriptionId.Text = settings.SubscriptionID;
            certificate = settings.ClientCertificate;
            certificateFile.Text = certificate?.Subject;
        }

        /// <summary>The fields as settings; a certificate file that cannot be read leaves no certificate.</summary>
        public AzureSettings GetSettings()
        {
            AzureSettings settings = new AzureSettings { Name = name.Text.Trim(), SubscriptionID = subscriptionId.Text.Trim() };
            if (certificate == null && File.Exists(certificateFile.Text))
            {
                try
                {
                    settings.SetClientCertificateFromBytes(File.ReadAllBytes(certificateFile.Text), certificatePassword.Text);
                    certificate = settings.ClientCertificate;
                }
                catch (Exception)
                {
                }
            }
            settings.ClientCertificate = certificate;
            return settings;
        }

        private void TestConnection()
        {
            OnConfigurationTested?.Invoke("Testing the connection to Azure...", false, false);
            try
            {
                Types.Overview overview = new AzureConnection(GetSettings()).GetOverview();
                OnConfigurationTested?.Invoke(overview.IsError ? overview.ErrorDescription : "The connection to Azure works.", true, overview.IsError);
            }
            catch (Exception ex)
            {
                OnConfigurationTested?.Invoke(ex.Message, true, true);
            }
        }
    }
}
