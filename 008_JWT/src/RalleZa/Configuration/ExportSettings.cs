namespace RalleZa.Configuration
{
    /// <summary>The parts written to an exported configuration file besides the monitoring settings.</summary>
    public sealed class ExportSettings : EditDialog
    {
        private readonly System.Windows.Forms.CheckBox proxy;
        private readonly System.Windows.Forms.CheckBox password;

        public ExportSettings() : base("Export settings")
        {
            proxy = Add(null, NewCheckBox("Proxy settings", true));
            password = Add(null, NewCheckBox("Settings protection password", false));
            AddButtons();
        }

        public Types.ExportSettings Settings
        {
            get { return new Types.ExportSettings { IncludeProxySettings = proxy.Checked, IncludeAgentSettingsProtectionPassword = password.Checked }; }
        }
    }
}
