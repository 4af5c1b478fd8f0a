using System;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Win32;
using RalleZa;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Service.Manager.ServerService;
using RalleZa.Types;
using Xunit;

namespace PCMonitorManager.Tests
{
    // WinForms: run under xvfb-run. The brand's publisher name is new for each run, so the settings
    // live under a key of their own.
    public class SettingsFormTests : IDisposable
    {
        private static readonly string Publisher = "RalleZaManagerTests" + Guid.NewGuid().ToString("N");

        public SettingsFormTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(Publisher), true);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
        }

        private static T Control<T>(MonitorSettingsForm form, string name)
        {
            return (T)typeof(MonitorSettingsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(MonitorSettingsForm form, string method, params object[] arguments)
        {
            typeof(MonitorSettingsForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        [Fact]
        public void Form_ShowsTheStoredSettingsAndApplySavesWhatChanged()
        {
            RuntimeSettings.PingServer = "127.0.0.2";
            RuntimeSettings.EmailServerPort = 2525;
            RuntimeSettings.ZendeskUsePassword = false;
            RuntimeSettings.UnitOfMeasure = UnitOfMeasure.Fahrenheit;
            RuntimeSettings.PrioritySendNotificationOnStartUp = NotificationPriority.CRITICAL;
            RuntimeSettings.EnableLock = true;
            RuntimeSettings.UseCustomServer = true;

            using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
            {
                // Loading and saving name one control per setting.
                Assert.Equal("127.0.0.2", Control<TextBox>(form, "textBoxPingServer").Text);
                Assert.Equal(2525, Control<NumericUpDown>(form, "numericUpDownEmailServerPort").Value);
                Assert.True(Control<RadioButton>(form, "radioButtonZendeskUseAPIToken").Checked);
                Assert.True(Control<RadioButton>(form, "radioButtonImperial").Checked);
                Assert.Equal(NotificationPriority.CRITICAL, Control<PriorityComboBox>(form, "priorityControlNotificationOnStartUp").GetPriority());
                Assert.True(Control<CheckBox>(form, "checkBoxEnableLock").Checked);
                Assert.True(Control<RadioButton>(form, "RadioButton_UseCustomServerForMonitorInstall").Checked);

                Control<TextBox>(form, "textBoxPingServer").Text = "127.0.0.3";
                Control<CheckBox>(form, "checkBoxEnableLock").Checked = false;
                Control<RadioButton>(form, "radioButtonMetric").Checked = true;
                Control<PriorityComboBox>(form, "priorityControlNotificationOnStartUp").SetPriority(NotificationPriority.LOW);
                RuntimeSettings.ComputerConfigurationDataUpdated = false;

                Call(form, "OnApplyClick", null, EventArgs.Empty);
            }

            Assert.Equal("127.0.0.3", RuntimeSettings.PingServer);
            Assert.False(RuntimeSettings.EnableLock);
            Assert.Equal(UnitOfMeasure.Celsius, RuntimeSettings.UnitOfMeasure);
            Assert.Equal(NotificationPriority.LOW, RuntimeSettings.PrioritySendNotificationOnStartUp);
            Assert.Equal(2525, RuntimeSettings.EmailServerPort);
            Assert.False(RuntimeSettings.ZendeskUsePassword);
            Assert.True(RuntimeSettings.ComputerConfigurationDataUpdated);
        }

        [Fact]
        public void Connect_TheServerAcceptsTheListedAccountOnly()
        {
            // data.json's account, at the management-server stand-in as the custom server.
            using (StandInServer server = new StandInServer("management-server", "management_server_stub.py"))
            {
                Assert.Null(CheckAccount(server, "secret1"));
                Assert.Equal("The server does not accept this e-mail address and password.", CheckAccount(server, "wrong-password"));
            }
        }

        private static string CheckAccount(StandInServer server, string password)
        {
            using (AccountConnectDialog dialog = new AccountConnectDialog("tester@example.com", SecureTextBox.SetSecureString(password), false, null, true, server.Address))
            {
                return (string)typeof(AccountConnectDialog).GetMethod("Check", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
            }
        }

        // Reset's unregister (RunAccountSetup), on the client without a password: the stand-in has
        // no secure channel, which the client signed in with the typed password takes.
        [Fact]
        public void Reset_UnregistersThisComputerAtTheServer()
        {
            using (StandInServer server = new StandInServer("management-server", "management_server_stub.py"))
            using (MonitorClient client = MonitorClient.CreateClient("tester@example.com", null, false, null, true, server.Address))
            using (WebClient admin = new WebClient())
            {
                // The agent registered this computer.
                new ChannelFactory<IServer>(new BasicHttpBinding(), "http://" + server.Address + "/").CreateChannel()
                    .RegisterComputer("tester@example.com", "secret1", new ComputerInformation { Identifier = RuntimeSettings.ComputerIdentifier, Name = "manager-test" });
                Assert.Contains(RuntimeSettings.ComputerIdentifier, admin.DownloadString("http://" + server.Address + "/admin/computers"));

                Assert.True(client.UnregisterComputer());
                Assert.DoesNotContain(RuntimeSettings.ComputerIdentifier, admin.DownloadString("http://" + server.Address + "/admin/computers"));
            }
        }
    }
}
