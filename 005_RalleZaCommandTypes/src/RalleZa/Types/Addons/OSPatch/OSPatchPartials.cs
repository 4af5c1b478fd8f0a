using System;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

namespace RalleZa.Types.Addons.OSPatch
{
    // Typed views of the int32 fields of OSPatch.proto (see the note at its top) and the few
    // helpers the agent calls on the messages. OSPatch.cs is generated; this part is not.

    public sealed partial class General
    {
        public Types.AutomaticUpdate AutomaticUpdate
        {
            get { return (Types.AutomaticUpdate)AutomaticUpdateValue; }
            set { AutomaticUpdateValue = (int)value; }
        }

        public Types.PromptBehavior PromptBehavior
        {
            get { return (Types.PromptBehavior)PromptBehaviorValue; }
            set { PromptBehaviorValue = (int)value; }
        }

        public Types.RebootOption RebootOption
        {
            get { return (Types.RebootOption)RebootOptionValue; }
            set { RebootOptionValue = (int)value; }
        }

        public Types.RebootOption GetRebootOption()
        {
            return RebootOption;
        }

        public static partial class Types
        {
            /// <summary>
            /// How Windows Update itself downloads and installs; INSTALL_ONLY leaves installing to
            /// the agent.
            /// </summary>
            public enum AutomaticUpdate
            {
                AUTOMATIC_UPDATE_CONTROL_DISABLED = 0,
                AUTOMATIC_UPDATE_AVAILABLE = 1,
                AUTOMATIC_UPDATE_INSTALL = 2,
                AUTOMATIC_UPDATE_INSTALL_NO_REBOOT = 3,
                INSTALL_ONLY = 4
            }

            /// <summary>
            /// Whether the user is prompted before the restart; 0 means no prompt. Each prompting
            /// value has a second name that older callers use.
            /// </summary>
            public enum PromptBehavior
            {
                ForceWithUserInput = 1,
                PROMPT_USER = ForceWithUserInput,
                Force = 2,
                PROMPT_LOGAFTER = Force
            }

            /// <summary>
            /// When the computer restarts around patching. AllowUsers and RESTART_AFTER_PATCHING are
            /// one value.
            /// </summary>
            public enum RebootOption
            {
                PromptForReboot = 0,
                RESTART_AFTER_PATCHING = 1,
                AllowUsers = RESTART_AFTER_PATCHING,
                RebootBeforeInstall = 2
            }
        }
    }

    public sealed partial class Error
    {
        public Types.ErrorSource ErrorSource
        {
            get { return (Types.ErrorSource)ErrorSourceValue; }
            set { ErrorSourceValue = (int)value; }
        }

        public static partial class Types
        {
            /// <summary>
            /// The step of the patch run that failed. WindowsUpdate and WindowsUpdates are one value.
            /// </summary>
            public enum ErrorSource
            {
                CORE = 0,
                SOFTWARE = 1,
                WINDOWS = 2,
                WindowsUpdates = 3,
                WindowsUpdate = WindowsUpdates,
                InternalError = 4
            }
        }
    }

    public sealed partial class Rule
    {
        /// <summary>
        /// The category a Category rule names, by name (any case) or number; Unclassified when it
        /// names none.
        /// </summary>
        public ExtendedUpdateCategory GetExtendedCategory()
        {
            return Enum.TryParse(Category, true, out ExtendedUpdateCategory category) && Enum.IsDefined(typeof(ExtendedUpdateCategory), category)
                ? category
                : ExtendedUpdateCategory.Unclassified;
        }
    }

    public sealed partial class Schedule
    {
        /// <summary>
        /// The interval FrequencyIntervalId stands for; null for a number that names none.
        /// </summary>
        public ScheduleFrequencyIntervalType FrequencyInterval
        {
            get { return ScheduleFrequencyIntervalType.Parse(FrequencyIntervalId); }
            set { FrequencyIntervalId = value.Id; }
        }
    }

    public sealed partial class WsusConfiguration
    {
        public ConfigurationState ActivationStatus
        {
            get { return (ConfigurationState)ActivationStatusValue; }
            set { ActivationStatusValue = (int)value; }
        }

        public ProxyMode ProxyBehaviorForDetectingUpdates
        {
            get { return (ProxyMode)ProxyBehaviorForDetectingUpdatesValue; }
            set { ProxyBehaviorForDetectingUpdatesValue = (int)value; }
        }
    }

    public sealed partial class DeliveryOptimizationConfiguration
    {
        public ConfigurationState ActivationStatus
        {
            get { return (ConfigurationState)ActivationStatusValue; }
            set { ActivationStatusValue = (int)value; }
        }
    }

    public sealed partial class InstallOtherMicrosoftProductUpdatesConfiguration
    {
        public ConfigurationState ActivationStatus
        {
            get { return (ConfigurationState)ActivationStatusValue; }
            set { ActivationStatusValue = (int)value; }
        }
    }
}
