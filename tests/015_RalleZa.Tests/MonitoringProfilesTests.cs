using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>The monitoring profiles the server assigns, read beside the computer's own settings.</summary>
    public class MonitoringProfilesTests
    {
        [Fact]
        public void ServerProfilesStandBesideTheComputersOwnSettingsUntilCleaned()
        {
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            try
            {
                RuntimeSettings.SendNotificationOnRebootRequired = true;
                RuntimeSettings.LowMemoryPercentage = 15;
                RuntimeSettings.SetAgentGroupProfiles(new GroupPolicyProfilesValue
                {
                    SerialNumber = 4,
                    Profiles = new List<AgentGroupProfile>
                    {
                        new AgentGroupProfile
                        {
                            ProfileId = 7,
                            Settings = new Dictionary<string, string>
                            {
                                ["SendNotificationOnRebootRequired"] = "true", ["PrioritySendNotificationOnRebootRequired"] = "3",
                                ["SendNotificationOnLowMemory"] = "true", ["LowMemoryPercentage"] = "10",
                                ["SendNotificationOnServiceMissed"] = "true", ["MissedServices"] = "Spooler"
                            }
                        }
                    }
                });

                NotificationConfiguration[] reboot = RuntimeSettings.GetPrioritySendNotificationOnRebootRequired();
                Assert.Equal(new[] { 0, 7 }, reboot.Select(c => c.Metadata.ProfileId));
                Assert.Equal(new NotificationPriority?[] { null, NotificationPriority.CRITICAL }, reboot.Select(c => c.NotificationPriority));
                Assert.Equal(4, RuntimeSettings.GroupPolicySerialNumber);

                var memory = RuntimeSettings.PerformanceSettings;
                Assert.Equal(new int?[] { 15, 10 }, memory.Select(p => p.Settings.LowMemoryPercentage));
                Assert.Equal(new bool?[] { null, true }, memory.Select(p => p.Settings.SendNotificationOnLowMemory));

                // Missing services are the group policy's alone: the computer's own settings have none.
                MonitoredMissedServicesConfiguration missed = Assert.Single(RuntimeSettings.GetPolicyMissedConfigurations());
                Assert.Equal(7, missed.Metadata.ProfileId);
                Assert.Equal(ServiceEventAction.Notification, Assert.Single(missed.Services, s => s.Name == "Spooler").NotStartedAction);

                RuntimeSettings.CleanGroupPolicy();
                Assert.Equal(0, Assert.Single(RuntimeSettings.GetPrioritySendNotificationOnRebootRequired()).Metadata.ProfileId);
                Assert.Empty(RuntimeSettings.GetPolicyMissedConfigurations());
                Assert.Equal(0, RuntimeSettings.GroupPolicySerialNumber);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
        }
    }
}
