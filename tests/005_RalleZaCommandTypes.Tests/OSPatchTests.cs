using Google.Protobuf;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class OSPatchTests
    {
        [Fact]
        public void APatchPolicyAndARunsEventsKeepTheirTypedValuesOverTheWire()
        {
            var policy = new Policy
            {
                Type = PatchPolicyType.DetectAndNotify,
                General = new General
                {
                    AutomaticUpdate = General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL_NO_REBOOT,
                    PromptBehavior = General.Types.PromptBehavior.PROMPT_USER,
                    RebootOption = General.Types.RebootOption.AllowUsers,
                    WsusConfiguration = new WsusConfiguration
                    {
                        ActivationStatus = ConfigurationState.Enabled,
                        ProxyBehaviorForDetectingUpdates = ProxyMode.FallbackToUserProxy,
                        IntranetUpdateService = "http://127.0.0.1:8530"
                    },
                    InstallOtherMicrosoftProductsUpdates = new InstallOtherMicrosoftProductUpdatesConfiguration { ActivationStatus = ConfigurationState.Disabled },
                    Schedule = new Schedule { FrequencyInterval = ScheduleFrequencyIntervalType.WEEKLY, Frequency = 2 }
                }
            };
            policy.Rules.Add(new Rule { Field = Rule.Types.Field.Category, Category = "Drivers", Action = Rule.Types.Action.Allow });
            var events = new OSPatchEvents { StartType = OSPatchEvents.Types.PatchStartType.Manually };
            events.Errors.Add(new Error { Message = "not running", ErrorSource = Error.Types.ErrorSource.WindowsUpdate });

            Policy policyCopy = Policy.Parser.ParseFrom(policy.ToByteArray());
            OSPatchEvents eventsCopy = OSPatchEvents.Parser.ParseFrom(events.ToByteArray());

            Assert.Equal(policy, policyCopy);
            Assert.Equal(General.Types.AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL_NO_REBOOT, policyCopy.General.AutomaticUpdate);
            Assert.Equal(General.Types.PromptBehavior.ForceWithUserInput, policyCopy.General.PromptBehavior);
            Assert.Equal(General.Types.RebootOption.RESTART_AFTER_PATCHING, policyCopy.General.GetRebootOption());
            Assert.Equal(ConfigurationState.Enabled, policyCopy.General.WsusConfiguration.ActivationStatus);
            Assert.Equal(ProxyMode.FallbackToUserProxy, policyCopy.General.WsusConfiguration.ProxyBehaviorForDetectingUpdates);
            Assert.Equal(ConfigurationState.Disabled, policyCopy.General.InstallOtherMicrosoftProductsUpdates.ActivationStatus);
            Assert.Null(policyCopy.General.DeliveryOptimizationConfiguration);
            Assert.Same(ScheduleFrequencyIntervalType.WEEKLY, policyCopy.General.Schedule.FrequencyInterval);
            Assert.Equal(ExtendedUpdateCategory.Drivers, policyCopy.Rules[0].GetExtendedCategory());
            Assert.Equal(Error.Types.ErrorSource.WindowsUpdates, eventsCopy.Errors[0].ErrorSource);
        }

        [Fact]
        public void ACategoryRuleNamesItsCategoryByNameOrNumberAndAnythingElseIsUnclassified()
        {
            Assert.Equal(ExtendedUpdateCategory.SecurityUpdates, new Rule { Category = "securityupdates" }.GetExtendedCategory());
            Assert.Equal(ExtendedUpdateCategory.Windows11, new Rule { Category = "10" }.GetExtendedCategory());
            // 12 is one of the Windows 11 categories an update can have, not one a rule names.
            Assert.Equal(ExtendedUpdateCategory.Unclassified, new Rule { Category = "12" }.GetExtendedCategory());
            Assert.Equal(ExtendedUpdateCategory.Unclassified, new Rule { Category = "Hotfixes" }.GetExtendedCategory());
            Assert.Equal(ExtendedUpdateCategory.Unclassified, new Rule().GetExtendedCategory());
        }
    }
}
