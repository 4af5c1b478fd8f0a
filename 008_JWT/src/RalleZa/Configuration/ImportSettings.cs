using RalleZa.Types;

namespace RalleZa.Configuration
{
    /// <summary>
    /// The parts of an imported configuration file that are taken besides the monitoring settings:
    /// only the parts the file holds can be chosen.
    /// </summary>
    public sealed class ImportSettings : EditDialog
    {
        private readonly PCConfiguration configuration;
        private readonly System.Windows.Forms.CheckBox account;
        private readonly System.Windows.Forms.CheckBox password;
        private readonly System.Windows.Forms.CheckBox computerName;
        private readonly System.Windows.Forms.CheckBox mobileDevices;
        private readonly System.Windows.Forms.CheckBox proxy;
        private readonly System.Windows.Forms.CheckBox snmpAgents;

        public ImportSettings(PCConfiguration configuration) : base("Import settings")
        {
            this.configuration = configuration;
            account = Add(null, NewCheckBox("Account details", configuration.IncludeAccountDetails));
            account.Enabled = configuration.IncludeAccountDetails;
            password = Add(null, NewCheckBox("Settings protection password", configuration.IncludeAgentSettingsProtectionPassword));
            password.Enabled = configuration.IncludeAgentSettingsProtectionPassword;
            computerName = Add(null, NewCheckBox("Computer name", true));
            mobileDevices = Add(null, NewCheckBox("Mobile devices", configuration.IncludeMobileDevices));
            mobileDevices.Enabled = configuration.IncludeMobileDevices;
            proxy = Add(null, NewCheckBox("Proxy settings", configuration.IncludeProxySettings));
            proxy.Enabled = configuration.IncludeProxySettings;
            snmpAgents = Add(null, NewCheckBox("SNMP agents", configuration.IncludeSNMPAgents));
            AddButtons();
        }

        public Types.ImportSettings Settings
        {
            get
            {
                return new Types.ImportSettings
                {
                    IncludeAccountDetails = account.Checked,
                    AccountPassword = account.Checked ? configuration.Password : null,
                    AuthenticationToken = account.Checked ? configuration.AuthenticationToken : null,
                    IncludeAgentSettingsProtectionPassword = password.Checked,
                    IncludeComputerName = computerName.Checked,
                    IncludeMobileDevices = mobileDevices.Checked,
                    IncludeProxySettings = proxy.Checked,
                    IncludeSNMPAgents = snmpAgents.Checked
                };
            }
        }
    }
}
