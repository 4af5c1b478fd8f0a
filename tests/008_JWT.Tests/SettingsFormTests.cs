using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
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
            // As the manager's Program.Main.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
        }

        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static object Call(Form form, string method, params object[] arguments)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        private static string PageOf(Control control)
        {
            while (!(control is TabPage))
            {
                control = control.Parent;
            }
            return control.Text;
        }

        [Fact]
        public void Form_PutsEachListOnItsPageAndOneControlPerSettingSwitchesIt()
        {
            RuntimeSettings.SendNotificationOnEventLogFilters = true;
            RuntimeSettings.SendNotificationOnLowHDDSpace = true;
            RuntimeSettings.SendNotificationOnDevicesPingResponses = true;
            RuntimeSettings.DevicesPingResponses = new List<PingResponse>();

            using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
            {
                Assert.Equal("Ports", PageOf(Control<ListView>(form, "listViewCertificates")));
                Assert.Equal(4, Control<ListView>(form, "listViewCertificates").Columns.Count);
                Assert.Equal("SSL certificates", PageOf(Control<ListView>(form, "listViewUpdates")));
                Assert.Equal("Performance counters", PageOf(Control<TreeView>(form, "tvwWebManual_Counters")));
                Assert.Equal("Processes", PageOf(Control<ListView>(form, "listViewPerformance")));
                Assert.Equal("File watch", PageOf(Control<ListView>(form, "listViewProcesses")));
                Assert.Equal("Disks", PageOf(Control<ListView>(form, "listViewHardware")));

                // The boxes that load and save the settings switch the lists' buttons, at once.
                Assert.True(Control<Button>(form, "_buttonEventLogDetails").Enabled);
                Assert.True(Control<Button>(form, "_buttonAddLimit").Enabled);
                // An empty device list can be imported into but has nothing to export.
                Assert.True(Control<Button>(form, "btnPingDevicesImport").Enabled);
                Assert.False(Control<Button>(form, "btnPingDevicesExport").Enabled);
                Control<CheckBox>(form, "checkBoxSendNotificationOnEventLogFilters").Checked = false;
                Control<CheckBox>(form, "checkBoxSendNotificationOnLowHDDSpace").Checked = false;
                Assert.False(Control<Button>(form, "_buttonEventLogDetails").Enabled);
                Assert.False(Control<Button>(form, "_buttonAddLimit").Enabled);
            }
        }

        [Fact]
        public void Form_ListsConditionsAndDrivesByName()
        {
            HardDrive drive = ComputerDetails.GetHardDrives(null)[0];
            RuntimeSettings.PerformanceCounterConditions = new List<CounterCondition>
            {
                new CounterCondition { Name = "heap too big", Counter = new Counter { CategoryName = ".NET CLR Memory", Name = "# Bytes in all Heaps" }, Comparator = ValueComparator.GREATER_THAN, Value = 500000000, Minutes = 5 },
                new CounterCondition { Counter = new Counter { CategoryName = "Processor", InstanceName = "_Total", Name = "% Processor Time" }, Comparator = ValueComparator.GREATER_THAN, Value = 78, Minutes = 5 },
            };
            RuntimeSettings.ProcessConditions = new List<ProcessCondition> { new ProcessCondition { ProcessName = "nginx", SendNotificationWhenStopped = true } };
            RuntimeSettings.HDDList = new List<HDDLimit> { new HDDLimit { Id = drive.Id, UsePercentage = true, Percentage = 20 } };

            using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
            {
                Assert.Equal("heap too big", Control<ListView>(form, "counterConditionList").Items[0].Text);
                // A condition without a name is named by its counter, comparison and value.
                Assert.Equal("% Processor Time > 78", Control<ListView>(form, "counterConditionList").Items[1].Text);
                Assert.Equal("nginx", Control<ListView>(form, "listViewPerformance").Items[0].Text);
                Assert.Equal(drive.GetDisplayString(), Control<ListView>(form, "listViewHardware").Items[0].Text);
            }
        }

        [Fact]
        public void MailboxPicker_GetsNoMailboxesWithExchangeMonitoringOff()
        {
            using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
            {
                Control<CheckBox>(form, "chkbxExchangeMonitor").Checked = false;
                Assert.Empty((List<ExchangeMonitoredMailbox>)Call(form, "GetCachedMailboxes", false));
            }
        }

        [Fact]
        public void MailboxPicker_ReturnsOkWithAValidMailbox()
        {
            ExchangeMonitoredMailbox offered = new ExchangeMonitoredMailbox { Identifier = "jdoe", DisplayName = "John Doe", UserPrincipalName = "jdoe@example.com", SizeThreshold = 2 };
            using (MailboxPickerDialog dialog = new MailboxPickerDialog(new List<ExchangeMonitoredMailbox> { offered }, new List<ExchangeMonitoredMailbox>()))
            {
                dialog.Shown += (sender, e) =>
                {
                    Control<ComboBox>(dialog, "mailboxList").SelectedIndex = 0;
                    Control<Button>(dialog, "okayButton").PerformClick();
                };

                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("jdoe@example.com", dialog.BuildMailbox().UserPrincipalName);
            }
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
            RuntimeSettings.DisplayLogin = true;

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
                foreach (ListViewItem item in Control<ListView>(form, "age").Items)
                {
                    if ((ComputerFeature)item.Tag == ComputerFeature.Login) item.Checked = false;
                }
                RuntimeSettings.ComputerConfigurationDataUpdated = false;

                Call(form, "OnApplyClick", null, EventArgs.Empty);
            }

            Assert.Equal("127.0.0.3", RuntimeSettings.PingServer);
            Assert.False(RuntimeSettings.EnableLock);
            Assert.False(RuntimeSettings.DisplayLogin);
            Assert.Equal(UnitOfMeasure.Celsius, RuntimeSettings.UnitOfMeasure);
            Assert.Equal(NotificationPriority.LOW, RuntimeSettings.PrioritySendNotificationOnStartUp);
            Assert.Equal(2525, RuntimeSettings.EmailServerPort);
            Assert.False(RuntimeSettings.ZendeskUsePassword);
            Assert.True(RuntimeSettings.ComputerConfigurationDataUpdated);
        }

        [Fact]
        public void Form_SavesTheServerBoxAsTheDomainControllerInExchange2007Mode()
        {
            RuntimeSettings.ExchangeServerVersion = ExchangeServerVersion.Ex2007;
            RuntimeSettings.ExchangeServerName = "exchange-1";
            RuntimeSettings.ExchangeServerDomainController = "dc-old";

            using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
            {
                Assert.Equal("dc-old", Control<TextBox>(form, "txtExchange_ServerName").Text);
                Control<TextBox>(form, "txtExchange_ServerName").Text = "dc-1";

                Call(form, "OnApplyClick", null, EventArgs.Empty);
            }

            Assert.Equal("dc-1", RuntimeSettings.ExchangeServerDomainController);
            Assert.Equal("exchange-1", RuntimeSettings.ExchangeServerName);
        }

        [Fact]
        public void SnmpAgentEdit_QueryingTheDeviceLeavesTheCallersAgentAsItWas()
        {
            SNMPConfigAgent agent = new SNMPConfigAgent { Identifier = "agent-1", Name = "switch", Endpoint = new SNMPConfigAgentEndpoint("127.0.0.1", 161), Version = SNMPConfigAgentVersion.V2C, Comunity = "public" };
            using (SnmpAgentEditForm form = new SnmpAgentEditForm(agent))
            {
                Control<TextBox>(form, "textName").Text = "router";

                Assert.NotNull(Call(form, "GetCrawlerInstance"));
            }

            // Cancel: the caller's agent keeps what it had.
            Assert.Equal("switch", agent.Name);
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

        [Fact]
        public void Connect_TheGroupPickerGivesTheChosenGroupsRegistration()
        {
            using (StandInServer server = new StandInServer("management-server", "management_server_stub.py"))
            using (GroupPickerForm picker = new GroupPickerForm("tester@example.com", SecureTextBox.SetSecureString("secret1"), false, null, true, server.Address))
            {
                // Load lists the account's groups; OK asks for the chosen one's registration.
                Call(picker, "OnLoad", EventArgs.Empty);
                TreeView groups = Control<TreeView>(picker, "groups");
                groups.SelectedNode = groups.Nodes[0].Nodes[1];

                Assert.Null(Call(picker, "Check"));
                Assert.Equal("Head office / Laptops", picker.GetFullName());
                Assert.False(string.IsNullOrWhiteSpace(picker.GetJwt()));
            }
        }

        private static string CheckAccount(StandInServer server, string password)
        {
            using (AccountConnectDialog dialog = new AccountConnectDialog("tester@example.com", SecureTextBox.SetSecureString(password), false, null, true, server.Address))
            {
                return (string)Call(dialog, "Check");
            }
        }

        // Reset (RunAccountSetup) signs in with the typed password over the server's secure channel
        // (HTTPS, the message keys of Sync) and unregisters this computer there; the stored account
        // is cleared either way.
        [Fact]
        public void Reset_UnregistersThisComputerWithTheAccountsPasswordOnly()
        {
            string stub = new X509Certificate2(Path.Combine(Path.GetDirectoryName(typeof(SettingsFormTests).Assembly.Location), "management-server", "server.pem")).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (certificate != null && certificate.GetCertHashString() == stub);
            using (StandInServer server = new StandInServer("management-server", "management_server_stub.py"))
            using (WebClient admin = new WebClient())
            {
                Func<string, string> reset = password =>
                {
                    // The agent registered this computer with the account the manager stored.
                    string computer = RuntimeSettings.ComputerIdentifier;
                    RuntimeSettings.AccountUsername = "tester@example.com";
                    new ChannelFactory<IServer>(new BasicHttpBinding(), "http://" + server.Address + "/").CreateChannel()
                        .RegisterComputer("tester@example.com", "secret1", new ComputerInformation { Identifier = computer, Name = "manager-test" });
                    // The form on a thread of its own: the refresh RunAccountSetup sets for 5 seconds
                    // later (a form timer) never fires once the thread is gone.
                    Thread thread = new Thread(() =>
                    {
                        using (MonitorSettingsForm form = new MonitorSettingsForm(new string[0]))
                        {
                            Call(form, "RunAccountSetup", "tester@example.com", SecureTextBox.SetSecureString(password), server.Address, false);
                        }
                    });
                    thread.Start();
                    thread.Join();
                    Assert.Equal("", RuntimeSettings.AccountUsername);
                    return computer;
                };

                Assert.Contains(reset("wrong-password"), admin.DownloadString("http://" + server.Address + "/admin/computers"));
                Assert.DoesNotContain(reset("secret1"), admin.DownloadString("http://" + server.Address + "/admin/computers"));
            }
        }
    }
}
