namespace Localization
{
    /// <summary>
    /// The OS patch add-on's log and event texts.
    /// </summary>
    internal static partial class Strings
    {
        internal static string Error_AddonOsPatch_HandleStatus___1_ => "OS patch status details are missing.";

        internal static string Error_ApplyingPolicyChange_EnabledRestart_No_Reboot_are_pending => "Applying the policy change with restart enabled: no reboot is pending.";

        internal static string Error_Attempt_To_Read__Windows_Patchinh_Data___Null_ => "Attempt to read the Windows patching data: null.";

        internal static string Error_CustomCommand_for_AdHocApp_args_ => "Custom command for an ad-hoc application has too few arguments: ";

        internal static string Error_Exception_Begins => "Exception: ";

        internal static string Error_Exception__ => " Exception: ";

        internal static string Error_HandleNewSettings_policy_null => "New settings: the policy is null.";

        internal static string Error_Init_HandleGlobalSettingsWriting => "Start: the global settings could not be written.";

        internal static string Error_Init_HandleNewSettingsWriting => "Start: the new settings could not be written.";

        internal static string Error_Invalid_OS_Patch_Settings => "Invalid OS patch settings.";

        internal static string Error_OSPatch_Settings_length_invalid => "The OS patch settings are empty.";

        internal static string Error_OS_patching_custom_command_unknown_01 => "Unknown OS patching custom command: ";

        internal static string Error_Windows_updates_not_initialized__Policy_will_be_ignored => "Windows Update is not initialized; the policy will be ignored.";

        internal static string Error__Is_Not_Recognized_As_A_Defined_Command__Command_Ignored__ => "{0} is not recognized as a defined command; command ignored.";

        internal static string Info_01_Setting_Differ => "The settings differ; applying the new policy.";

        internal static string Info_02_windowsInstallationBuilder_ExecuteInstallation__completed => "Installation completed.";

        internal static string Info_02_windowsInstallationBuilder_ExecuteInstallation__started => "Installation started.";

        internal static string Info_03_Windows_patching_exceptions_ => "Windows patching failed. ";

        internal static string Info_04_Software_patching_exceptions_ => "Software patching failed. ";

        internal static string Info_05_Event_INSTALL_ADHOC_APP => "Command INSTALL_ADHOC_APP received.";

        internal static string Info_05_Event_RUN => "Command RUN received.";

        internal static string Info_05_Events_null => "No events to report.";

        internal static string Info_07_Generic_patching_process_exception_ => "The patching process failed. ";

        internal static string Info_201_00_Task_Workflow_Initializing__Ignored_ => "A patch run is already starting; this start is ignored.";

        internal static string Info_201_01_Task_Workflow_Initializing_Completed => "Patch run start completed.";

        internal static string Info_202_HandlePatchCommand_PreInstallationPatchCompleted => "Windows patching completed.";

        internal static string Info_202_HandlePatchCommand_PreInstallationPatchInit => "Windows patching started.";

        internal static string Info_202_HandlePatchCommand__Policy_Change_Requested__But_Policy_Change_IS_Disabled => "A policy change was requested, but applying policy changes is disabled.";

        internal static string Info_202_HandlePatchCommand__Starting_Policy_Change => "Starting the policy change.";

        internal static string Info_202_HandlePatchCommand_installationPatchingHandling => "Software patching started.";

        internal static string Info_202_HandlePatchCommand_installationPatchingHandling_02 => "Software patching completed.";

        internal static string Info_202_HandlePatchCommand_installationPatchingStart => "Patch run started: ";

        internal static string Info_204_HandlePatchCommand_patchRunType_01 => "A reboot was requested for the policy change.";

        internal static string Info_HandleNewSettings_policy_General_null => "New settings: the policy has no general settings.";

        internal static string Info_Init_02_AddonOsPatch_CommandHandler___1_ => "Applying the OS patch global settings.";

        internal static string Info_Settings_WriteFile_Skip => "The settings file was not written; the new policy is not applied.";

        internal static string New_Line_New_Line__For_Details_check_olp_log_ats_file_at_Agent_folder_ => "\n\nFor details check the log file in the agent's folder.";

        internal static string Warn_AddonOSPatch_ExecuteCommand_ignored_because_is_initializing => "The command is ignored because a patch run is starting.";

        internal static string Warn_OSPatching_ExecuteCommand_For__0___For__00___Exception_ => "OS patching command {0} failed: {1}";

        internal static string Warn___After_CustomCommand__HandleNewSettings___Exception___0__ => "Applying the pending settings after the custom command failed: {0}";

        internal static string Warning_The_Updates_Status_JustReturn__ => "Windows Update returned no status.";
    }
}
