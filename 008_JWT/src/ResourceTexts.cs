// The texts of these resource classes are not in the repository: each member gives the placeholder
// "#" + its name, as the hidden-string lookups give "#" + id. A file dialog filter's placeholder is
// followed by "|*.*", so that it stands as a filter's description.
internal static class Resources
{
    internal static string At => "#" + nameof(At);
    internal static string ClosingParenthesis => "#" + nameof(ClosingParenthesis);
    internal static string ClosingParenthesisComma => "#" + nameof(ClosingParenthesisComma);
    internal static string CustomHost => "#" + nameof(CustomHost);
    internal static string HostSameAsAccount => "#" + nameof(HostSameAsAccount);
    internal static string MyAccount => "#" + nameof(MyAccount);
    internal static string SingleQuote => "#" + nameof(SingleQuote);

    internal static class Language
    {
        internal static string common_form_text_module => "#" + nameof(common_form_text_module);
        internal static string common_form_word_mm360_id => "#" + nameof(common_form_word_mm360_id);
        internal static string common_form_word_mm360_remote => "#" + nameof(common_form_word_mm360_remote);
        internal static string ercm_error_header_title => "#" + nameof(ercm_error_header_title);
        internal static string form_loading_wsus_groups_retrieve => "#" + nameof(form_loading_wsus_groups_retrieve);
        internal static string form_modules_category_eset => "#" + nameof(form_modules_category_eset);
        internal static string form_modules_category_microsoft_update_services => "#" + nameof(form_modules_category_microsoft_update_services);
        internal static string form_modules_category_storagecraft => "#" + nameof(form_modules_category_storagecraft);
        internal static string form_modules_era_test_fail_general_message => "#" + nameof(form_modules_era_test_fail_general_message);
        internal static string form_modules_era_test_fail_missing_api_message => "#" + nameof(form_modules_era_test_fail_missing_api_message);
        internal static string form_modules_era_test_success => "#" + nameof(form_modules_era_test_success);
        internal static string form_modules_install_error_loading => "#" + nameof(form_modules_install_error_loading);
        internal static string form_modules_install_notfound_header_title => "#" + nameof(form_modules_install_notfound_header_title);
        internal static string form_modules_install_program_notfound => "#" + nameof(form_modules_install_program_notfound);
    }
}

namespace RalleZa
{
    internal static class Resources
    {
        internal static string ConnectionTestSuccessfullMessage => "#" + nameof(ConnectionTestSuccessfullMessage);
        internal static string DisableAzureMonitoringMessage => "#" + nameof(DisableAzureMonitoringMessage);
        internal static string ErrorExportingModuleMessage => "#" + nameof(ErrorExportingModuleMessage);
        internal static string FormCaptionAzureMonitorTitle => "#" + nameof(FormCaptionAzureMonitorTitle);
        internal static string FormCaptionFilterOpenExportPingDevices => "#" + nameof(FormCaptionFilterOpenExportPingDevices) + "|*.*";
        internal static string FormCaptionFilterOpenSQLServerQueries => "#" + nameof(FormCaptionFilterOpenSQLServerQueries) + "|*.*";
        internal static string FormCaptionOpenExportPingedDevices => "#" + nameof(FormCaptionOpenExportPingedDevices);
        internal static string FormCaptionOpenSQLServerQueries => "#" + nameof(FormCaptionOpenSQLServerQueries);
        internal static string FormCaptionProductName => "#" + nameof(FormCaptionProductName);
        internal static string FormCaptionSavePingedDevicesCaption => "#" + nameof(FormCaptionSavePingedDevicesCaption);
        internal static string FormCaptionSavePingedDevicesDefaultFileName => "#" + nameof(FormCaptionSavePingedDevicesDefaultFileName);
        internal static string FormCaptionSavePingedDevicesOperationCompleteMessage => "#" + nameof(FormCaptionSavePingedDevicesOperationCompleteMessage);
        internal static string FormCaptionSaveSQLServerQueriesFileName => "#" + nameof(FormCaptionSaveSQLServerQueriesFileName);
        internal static string FormCaptionSaveSQLServerQueriesTitle => "#" + nameof(FormCaptionSaveSQLServerQueriesTitle);
        internal static string FormCaptionSelectedPingedDevicesOpen => "#" + nameof(FormCaptionSelectedPingedDevicesOpen);
        internal static string FormCaptionSelectedSQLServerQueriesForImport => "#" + nameof(FormCaptionSelectedSQLServerQueriesForImport);
        internal static string FormCaptionVmwareTitle => "#" + nameof(FormCaptionVmwareTitle);
        internal static string ImportXmlCompleteMessage => "#" + nameof(ImportXmlCompleteMessage);
        internal static string LeaveAndActivateMessage => "#" + nameof(LeaveAndActivateMessage);
        internal static string LeaveCouldNotBeAdded => "#" + nameof(LeaveCouldNotBeAdded);
        internal static string PingDeviceAlias => "#" + nameof(PingDeviceAlias);
        internal static string PingDeviceAlias2 => "#" + nameof(PingDeviceAlias2);
        internal static string PleaseWaitConnectDialogText => "#" + nameof(PleaseWaitConnectDialogText);
        internal static string SaveSQLServerQueriesOperationCompleteMessage => "#" + nameof(SaveSQLServerQueriesOperationCompleteMessage);
        internal static string SingleLetterS => "#" + nameof(SingleLetterS);
        internal static string VMServersTabTitle => "#" + nameof(VMServersTabTitle);
    }
}

namespace Monitor
{
    internal static class Codes
    {
        internal static string Labeled_ActiveDirectory_Status_Disabled => "#" + nameof(Labeled_ActiveDirectory_Status_Disabled);
        internal static string Labeled_ActiveDirectory_Status_Enabled => "#" + nameof(Labeled_ActiveDirectory_Status_Enabled);
        internal static string Labeled_AmazonCloud_Status_Disabled => "#" + nameof(Labeled_AmazonCloud_Status_Disabled);
        internal static string Labeled_AmazonCloud_Status_Enabled => "#" + nameof(Labeled_AmazonCloud_Status_Enabled);
        internal static string Labeled_AzureCloud_Status_Disabled => "#" + nameof(Labeled_AzureCloud_Status_Disabled);
        internal static string Labeled_AzureCloud_Status_Enabled => "#" + nameof(Labeled_AzureCloud_Status_Enabled);
        internal static string Labeled_Certificates_Status_Disabled => "#" + nameof(Labeled_Certificates_Status_Disabled);
        internal static string Labeled_Certificates_Status_Enabled => "#" + nameof(Labeled_Certificates_Status_Enabled);
        internal static string Labeled_ERA_Status_Disabled => "#" + nameof(Labeled_ERA_Status_Disabled);
        internal static string Labeled_ERA_Status_Enabled => "#" + nameof(Labeled_ERA_Status_Enabled);
        internal static string Labeled_Exchange_Status_Disabled => "#" + nameof(Labeled_Exchange_Status_Disabled);
        internal static string Labeled_Exchange_Status_Enabled => "#" + nameof(Labeled_Exchange_Status_Enabled);
        internal static string Labeled_Hibernate_Status_Disabled => "#" + nameof(Labeled_Hibernate_Status_Disabled);
        internal static string Labeled_Hibernate_Status_Enabled => "#" + nameof(Labeled_Hibernate_Status_Enabled);
        internal static string Labeled_HyperV_Status_Disabled => "#" + nameof(Labeled_HyperV_Status_Disabled);
        internal static string Labeled_HyperV_Status_Enabled => "#" + nameof(Labeled_HyperV_Status_Enabled);
        internal static string Labeled_IIS_Status_Disabled => "#" + nameof(Labeled_IIS_Status_Disabled);
        internal static string Labeled_IIS_Status_Enabled => "#" + nameof(Labeled_IIS_Status_Enabled);
        internal static string Labeled_LiveView_Status_Disabled => "#" + nameof(Labeled_LiveView_Status_Disabled);
        internal static string Labeled_LiveView_Status_Enabled => "#" + nameof(Labeled_LiveView_Status_Enabled);
        internal static string Labeled_Lock_Status_Disabled => "#" + nameof(Labeled_Lock_Status_Disabled);
        internal static string Labeled_Lock_Status_Enabled => "#" + nameof(Labeled_Lock_Status_Enabled);
        internal static string Labeled_Login_Status_Disabled => "#" + nameof(Labeled_Login_Status_Disabled);
        internal static string Labeled_Login_Status_Enabled => "#" + nameof(Labeled_Login_Status_Enabled);
        internal static string Labeled_Logoff_Status_Disabled => "#" + nameof(Labeled_Logoff_Status_Disabled);
        internal static string Labeled_Logoff_Status_Enabled => "#" + nameof(Labeled_Logoff_Status_Enabled);
        internal static string Labeled_NetworkInterfaces_Status_Disabled => "#" + nameof(Labeled_NetworkInterfaces_Status_Disabled);
        internal static string Labeled_NetworkInterfaces_Status_Enabled => "#" + nameof(Labeled_NetworkInterfaces_Status_Enabled);
        internal static string Labeled_Notes_Status_Disabled => "#" + nameof(Labeled_Notes_Status_Disabled);
        internal static string Labeled_Notes_Status_Enabled => "#" + nameof(Labeled_Notes_Status_Enabled);
        internal static string Labeled_PerformanceCounters_Status_Disabled => "#" + nameof(Labeled_PerformanceCounters_Status_Disabled);
        internal static string Labeled_PerformanceCounters_Status_Enabled => "#" + nameof(Labeled_PerformanceCounters_Status_Enabled);
        internal static string Labeled_PingPanels_Status_Disabled => "#" + nameof(Labeled_PingPanels_Status_Disabled);
        internal static string Labeled_PingPanels_Status_Enabled => "#" + nameof(Labeled_PingPanels_Status_Enabled);
        internal static string Labeled_Ping_Status_Disabled => "#" + nameof(Labeled_Ping_Status_Disabled);
        internal static string Labeled_Ping_Status_Enabled => "#" + nameof(Labeled_Ping_Status_Enabled);
        internal static string Labeled_Ports_Status_Disabled => "#" + nameof(Labeled_Ports_Status_Disabled);
        internal static string Labeled_Ports_Status_Enabled => "#" + nameof(Labeled_Ports_Status_Enabled);
        internal static string Labeled_PowerOff_Status_Disabled => "#" + nameof(Labeled_PowerOff_Status_Disabled);
        internal static string Labeled_PowerOff_Status_Enabled => "#" + nameof(Labeled_PowerOff_Status_Enabled);
        internal static string Labeled_PowerShell_Status_Disabled => "#" + nameof(Labeled_PowerShell_Status_Disabled);
        internal static string Labeled_PowerShell_Status_Enabled => "#" + nameof(Labeled_PowerShell_Status_Enabled);
        internal static string Labeled_Printers_Status_Disabled => "#" + nameof(Labeled_Printers_Status_Disabled);
        internal static string Labeled_Printers_Status_Enabled => "#" + nameof(Labeled_Printers_Status_Enabled);
        internal static string Labeled_RemoteDesktop_Status_Disabled => "#" + nameof(Labeled_RemoteDesktop_Status_Disabled);
        internal static string Labeled_RemoteDesktop_Status_Enabled => "#" + nameof(Labeled_RemoteDesktop_Status_Enabled);
        internal static string Labeled_RemoteDesktop_Status_Unknown => "#" + nameof(Labeled_RemoteDesktop_Status_Unknown);
        internal static string Labeled_Restart_Status_Disabled => "#" + nameof(Labeled_Restart_Status_Disabled);
        internal static string Labeled_Restart_Status_Enabled => "#" + nameof(Labeled_Restart_Status_Enabled);
        internal static string Labeled_SCOM_Status_Disabled => "#" + nameof(Labeled_SCOM_Status_Disabled);
        internal static string Labeled_SCOM_Status_Enabled => "#" + nameof(Labeled_SCOM_Status_Enabled);
        internal static string Labeled_SNMP_Status_Disabled => "#" + nameof(Labeled_SNMP_Status_Disabled);
        internal static string Labeled_SNMP_Status_Enabled => "#" + nameof(Labeled_SNMP_Status_Enabled);
        internal static string Labeled_SQLServer_Status_Disabled => "#" + nameof(Labeled_SQLServer_Status_Disabled);
        internal static string Labeled_SQLServer_Status_Enabled => "#" + nameof(Labeled_SQLServer_Status_Enabled);
        internal static string Labeled_Security_Status_Disabled => "#" + nameof(Labeled_Security_Status_Disabled);
        internal static string Labeled_Security_Status_Enabled => "#" + nameof(Labeled_Security_Status_Enabled);
        internal static string Labeled_ServerBackup_Status_Disabled => "#" + nameof(Labeled_ServerBackup_Status_Disabled);
        internal static string Labeled_ServerBackup_Status_Enabled => "#" + nameof(Labeled_ServerBackup_Status_Enabled);
        internal static string Labeled_Services_Status_Disabled => "#" + nameof(Labeled_Services_Status_Disabled);
        internal static string Labeled_Services_Status_Enabled => "#" + nameof(Labeled_Services_Status_Enabled);
        internal static string Labeled_ShutDown_Status_Disabled => "#" + nameof(Labeled_ShutDown_Status_Disabled);
        internal static string Labeled_ShutDown_Status_Enabled => "#" + nameof(Labeled_ShutDown_Status_Enabled);
        internal static string Labeled_StorageCraft_Status_Disabled => "#" + nameof(Labeled_StorageCraft_Status_Disabled);
        internal static string Labeled_StorageCraft_Status_Enabled => "#" + nameof(Labeled_StorageCraft_Status_Enabled);
        internal static string Labeled_Suspend_Status_Disabled => "#" + nameof(Labeled_Suspend_Status_Disabled);
        internal static string Labeled_Suspend_Status_Enabled => "#" + nameof(Labeled_Suspend_Status_Enabled);
        internal static string Labeled_Tasks_Status_Disabled => "#" + nameof(Labeled_Tasks_Status_Disabled);
        internal static string Labeled_Tasks_Status_Enabled => "#" + nameof(Labeled_Tasks_Status_Enabled);
        internal static string Labeled_UserChats_Status_Disabled => "#" + nameof(Labeled_UserChats_Status_Disabled);
        internal static string Labeled_UserChats_Status_Enabled => "#" + nameof(Labeled_UserChats_Status_Enabled);
        internal static string Labeled_VMware_Status_Disabled => "#" + nameof(Labeled_VMware_Status_Disabled);
        internal static string Labeled_VMware_Status_Enabled => "#" + nameof(Labeled_VMware_Status_Enabled);
        internal static string Labeled_WSUS_Status_Disabled => "#" + nameof(Labeled_WSUS_Status_Disabled);
        internal static string Labeled_WSUS_Status_Enabled => "#" + nameof(Labeled_WSUS_Status_Enabled);
        internal static string Labeled_WebCam_Status_Disabled => "#" + nameof(Labeled_WebCam_Status_Disabled);
        internal static string Labeled_WebCam_Status_Enabled => "#" + nameof(Labeled_WebCam_Status_Enabled);
        internal static string Labeled_WebSites_Status_Disabled => "#" + nameof(Labeled_WebSites_Status_Disabled);
        internal static string Labeled_WebSites_Status_Enabled => "#" + nameof(Labeled_WebSites_Status_Enabled);
        internal static string Labeled_XenServer_Status_Disabled => "#" + nameof(Labeled_XenServer_Status_Disabled);
        internal static string Labeled_XenServer_Status_Enabled => "#" + nameof(Labeled_XenServer_Status_Enabled);
    }
}

internal static class ConfigurationStrings
{
    internal static string AND => "#" + nameof(AND);
    internal static string COUNTERS => "#" + nameof(COUNTERS);
    internal static string COUNTERS_EXPORTED_SUCCESSFULLY => "#" + nameof(COUNTERS_EXPORTED_SUCCESSFULLY);
    internal static string COUNTERS_EXPORT_DEFAULT_FILENAME => "#" + nameof(COUNTERS_EXPORT_DEFAULT_FILENAME);
    internal static string COUNTERS_FAILED_TO_BE_IMPORTED => "#" + nameof(COUNTERS_FAILED_TO_BE_IMPORTED);
    internal static string COUNTERS_IMPORTED_SUCCESSFULLY => "#" + nameof(COUNTERS_IMPORTED_SUCCESSFULLY);
    internal static string COUNTERS_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX => "#" + nameof(COUNTERS_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX);
    internal static string DEBUG_WARNING => "#" + nameof(DEBUG_WARNING);
    internal static string EXPORT_COUNTER_DIALOG_TITLE => "#" + nameof(EXPORT_COUNTER_DIALOG_TITLE);
    internal static string EXPORT_FAILED => "#" + nameof(EXPORT_FAILED);
    internal static string EXPORT_RULES_DIALOG_TITLE => "#" + nameof(EXPORT_RULES_DIALOG_TITLE);
    internal static string IMPORT_COUNTERS_DIALOG_TITLE => "#" + nameof(IMPORT_COUNTERS_DIALOG_TITLE);
    internal static string IMPORT_COUNTER_EXPORT_FILE_TYPE => "#" + nameof(IMPORT_COUNTER_EXPORT_FILE_TYPE) + "|*.*";
    internal static string IMPORT_EXPORT_FILE_TYPE => "#" + nameof(IMPORT_EXPORT_FILE_TYPE) + "|*.*";
    internal static string IMPORT_FAILED => "#" + nameof(IMPORT_FAILED);
    internal static string IMPORT_RULES_DIALOG_TITLE => "#" + nameof(IMPORT_RULES_DIALOG_TITLE);
    internal static string PLUGIN_CLASS => "#" + nameof(PLUGIN_CLASS);
    internal static string PLUGIN_CONFIGURATION_CONFIGURATION_BOX_SUFFIX => "#" + nameof(PLUGIN_CONFIGURATION_CONFIGURATION_BOX_SUFFIX);
    internal static string PLUGIN_DESCRIPTION => "#" + nameof(PLUGIN_DESCRIPTION);
    internal static string PLUGIN_DIALOG_TITLE => "#" + nameof(PLUGIN_DIALOG_TITLE);
    internal static string PLUGIN_EDIT_DIALOG_TITLE => "#" + nameof(PLUGIN_EDIT_DIALOG_TITLE);
    internal static string PLUGIN_IMPORT_DIALOG_TITLE => "#" + nameof(PLUGIN_IMPORT_DIALOG_TITLE);
    internal static string PLUGIN_NAME => "#" + nameof(PLUGIN_NAME);
    internal static string PLUGIN_NO_CONFIGURATION_OPTIONS => "#" + nameof(PLUGIN_NO_CONFIGURATION_OPTIONS);
    internal static string PLUGIN_PATH => "#" + nameof(PLUGIN_PATH);
    internal static string PLUGIN_VERSION => "#" + nameof(PLUGIN_VERSION);
    internal static string RULES => "#" + nameof(RULES);
    internal static string RULES_EXPORTED_SUCCESSFULLY => "#" + nameof(RULES_EXPORTED_SUCCESSFULLY);
    internal static string RULES_EXPORT_DEFAULT_FILENAME => "#" + nameof(RULES_EXPORT_DEFAULT_FILENAME);
    internal static string RULES_FAILED_TO_BE_IMPORTED => "#" + nameof(RULES_FAILED_TO_BE_IMPORTED);
    internal static string RULES_IMPORTED_SUCCESSFULLY => "#" + nameof(RULES_IMPORTED_SUCCESSFULLY);
    internal static string RULES_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX => "#" + nameof(RULES_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX);
    internal static string SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT => "#" + nameof(SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT);
    internal static string SERVERCFG_MSG_SQL_TEST_OK => "#" + nameof(SERVERCFG_MSG_SQL_TEST_OK);
    internal static string SERVERCFG_SQL_DLG_TITLE => "#" + nameof(SERVERCFG_SQL_DLG_TITLE);
    internal static string SERVERCFG_SQL_SERVER_INSTANCE_CONNECT_SUCCESS => "#" + nameof(SERVERCFG_SQL_SERVER_INSTANCE_CONNECT_SUCCESS);
    internal static string SERVERCFG_SQL_TESTING => "#" + nameof(SERVERCFG_SQL_TESTING);
    internal static string TROUBLESHOOTING_WARNING_TITLE => "#" + nameof(TROUBLESHOOTING_WARNING_TITLE);
}


namespace RalleZa.Globalization
{
    internal static class StringsEngine
    {
        internal static string ApplicationName => "#" + nameof(ApplicationName);
        internal static string DlgMonitorOptionsCreateUserTimedOut => "#" + nameof(DlgMonitorOptionsCreateUserTimedOut);
        internal static string DlgMonitorOptionsCreateUserTimedOutCaption => "#" + nameof(DlgMonitorOptionsCreateUserTimedOutCaption);
        internal static string DlgMonitorOptionsEmailAccountDoesNotMatchRegisteredUser => "#" + nameof(DlgMonitorOptionsEmailAccountDoesNotMatchRegisteredUser);
        internal static string DlgMonitorOptionsInvalidCredentialsCaption => "#" + nameof(DlgMonitorOptionsInvalidCredentialsCaption);
        internal static string DlgMonitorOptionsNewAgentEmailPasswordErrBadCreds => "#" + nameof(DlgMonitorOptionsNewAgentEmailPasswordErrBadCreds);
        internal static string InteractionReasonNewAccountRegistration => "#" + nameof(InteractionReasonNewAccountRegistration);
        internal static string NullArgumentException => "#" + nameof(NullArgumentException);
    }
}

namespace WS.Properties
{
    internal static class Resources
    {
        internal static string ERROR_CONNECTING_WIDGET_SERVICE => "#" + nameof(ERROR_CONNECTING_WIDGET_SERVICE);
        internal static string TEXT_CONFIRM_MFA => "#" + nameof(TEXT_CONFIRM_MFA);
        internal static string TEXT_ERROR => "#" + nameof(TEXT_ERROR);
        internal static string TEXT_PROCESSING_WAIT => "#" + nameof(TEXT_PROCESSING_WAIT);
    }
}

namespace Properties
{
    internal static class Resources
    {
        internal static string CaptionInput => "#" + nameof(CaptionInput);
        internal static string MsgSelectComparatorOfTheValue => "#" + nameof(MsgSelectComparatorOfTheValue);
        internal static string MsgSelectDevice => "#" + nameof(MsgSelectDevice);
        internal static string MsgSelectValueOfTheDevice => "#" + nameof(MsgSelectValueOfTheDevice);
        internal static string UnitOfPercentage => "#" + nameof(UnitOfPercentage);
        internal static string UnitOfTemperatureCelsius => "#" + nameof(UnitOfTemperatureCelsius);
        internal static string UnitOfTemperatureFahrenheit => "#" + nameof(UnitOfTemperatureFahrenheit);
        internal static string WindowsFireWallKey => "#" + nameof(WindowsFireWallKey);
    }
}

namespace MM.PCMonitor.Client.Configuration
{
    internal static class Strings
    {
        internal static string ADInformationUnavailable => "#" + nameof(ADInformationUnavailable);
        internal static string ConfirmDisableMonitoring => "#" + nameof(ConfirmDisableMonitoring);
        internal static string ErrorTryParsingFile => "#" + nameof(ErrorTryParsingFile);
        internal static string ExportedFilterToFile => "#" + nameof(ExportedFilterToFile);
        internal static string FileNameDefaultExportFilterEventLog => "#" + nameof(FileNameDefaultExportFilterEventLog);
        internal static string FilterFieldSeparator => "#" + nameof(FilterFieldSeparator);
        internal static string FilterXml => "#" + nameof(FilterXml) + "|*.*";
        internal static string ImportedFiltersResult1 => "#" + nameof(ImportedFiltersResult1);
        internal static string ImportedFiltersResult2 => "#" + nameof(ImportedFiltersResult2);
        internal static string ImportedFiltersResult3 => "#" + nameof(ImportedFiltersResult3);
        internal static string MaintenanceToolProtect => "#" + nameof(MaintenanceToolProtect);
        internal static string PluralSymbol => "#" + nameof(PluralSymbol);
        internal static string ProtocolTCP => "#" + nameof(ProtocolTCP);
        internal static string ProtocolUDP => "#" + nameof(ProtocolUDP);
        internal static string StringError => "#" + nameof(StringError);
        internal static string StringFailureAudit => "#" + nameof(StringFailureAudit);
        internal static string StringInformation => "#" + nameof(StringInformation);
        internal static string StringSuccessAudit => "#" + nameof(StringSuccessAudit);
        internal static string StringWarning => "#" + nameof(StringWarning);
        internal static string UnknownValueText => "#" + nameof(UnknownValueText);
        internal static string WaitRetrievingActiveDirectoryInformation => "#" + nameof(WaitRetrievingActiveDirectoryInformation);
        internal static string WaitRetrievingHardwareInformation => "#" + nameof(WaitRetrievingHardwareInformation);
        internal static string WindowTitleConfirmation => "#" + nameof(WindowTitleConfirmation);
        internal static string WindowTitleError => "#" + nameof(WindowTitleError);
        internal static string WindowTitleExportEventFilters => "#" + nameof(WindowTitleExportEventFilters);
        internal static string WindowTitleImportEventFilters => "#" + nameof(WindowTitleImportEventFilters);
        internal static string WindowTitleInformation => "#" + nameof(WindowTitleInformation);
    }

    internal static class RM
    {
        internal static string GetString(string name) => "#" + name;
    }

    internal static class R
    {
        /// <summary>Resource names, looked up through RM.</summary>
        internal static class String
        {
            internal const string Local = nameof(Local);
            internal const string PriorityHigh = nameof(PriorityHigh);
            internal const string PriorityLow = nameof(PriorityLow);
            internal const string PriorityNone = nameof(PriorityNone);
            internal const string PriorityNormal = nameof(PriorityNormal);
        }

    }
}
