public sealed partial class MonitorSettingsForm
{
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabControl mainTabControl;
    private System.Windows.Forms.TabControl tabControlSecondary;
    private System.Windows.Forms.TabPage tabPageGeneral;
    private System.Windows.Forms.TabPage tabPageMonitoring;
    private System.Windows.Forms.TabPage tabPageAdvanced;
    private System.Windows.Forms.TabPage tabPageFeatures;
    private System.Windows.Forms.TabPage tabPageStatus;
    private System.Windows.Forms.TabPage tabPage10;
    private System.Windows.Forms.TabPage tabPage63;
    private System.Windows.Forms.TabPage tabPage18;
    private System.Windows.Forms.TabPage tabPage56;
    private System.Windows.Forms.TabPage tabPage19;
    private System.Windows.Forms.TabPage tabPage61;
    private System.Windows.Forms.TabPage tabPage54;
    private System.Windows.Forms.TabPage tabPage12;
    private System.Windows.Forms.TabPage tabPage02;
    private System.Windows.Forms.TabPage tabPage08;
    private System.Windows.Forms.TabPage tabPage11;
    private System.Windows.Forms.TabPage tabPage09;
    private System.Windows.Forms.TabPage tabPage46;
    private System.Windows.Forms.TabPage tabPage35;
    private System.Windows.Forms.TabPage tabPage38;
    private System.Windows.Forms.TabPage tabPage26;
    private System.Windows.Forms.TabPage tabPage32;
    private System.Windows.Forms.TabPage tabPage34;
    private System.Windows.Forms.TabPage tabPage22;
    private System.Windows.Forms.TabPage tabPage37;
    private System.Windows.Forms.TabPage tabPage57;
    private System.Windows.Forms.TabPage tabPage60;
    private System.Windows.Forms.TabPage tabPage13;
    private System.Windows.Forms.TabPage tabPage20;
    private System.Windows.Forms.TabPage tabPage59;
    private System.Windows.Forms.TabPage tabPage06;
    private System.Windows.Forms.TabPage tabPage70;
    private System.Windows.Forms.TabPage tabPage64;
    private System.Windows.Forms.TabPage tabPage14;
    private System.Windows.Forms.TabPage tabPage24;
    private System.Windows.Forms.TabPage _hyperVSettingsV1TabPage;
    private System.Windows.Forms.TabPage TabPage_VMware;
    private System.Windows.Forms.TabPage tabPageAzureMonitor;
    private System.Windows.Forms.TabPage eraTabPage;
    private System.Windows.Forms.TabPage storageCraftTabPage;
    private System.Windows.Forms.TabPage any;
    private System.Windows.Forms.TabPage tabPageSecurity;
    private System.Windows.Forms.TabPage tabPage55;
    private System.Windows.Forms.TabPage tabPage58;
    private System.Windows.Forms.TabPage tabPage67;
    private System.Windows.Forms.TabPage tabPage53;
    private System.Windows.Forms.TabPage tabPage74;
    private System.Windows.Forms.TabPage tabPage65;
    private System.Windows.Forms.TabPage tabPage50;
    private System.Windows.Forms.TabPage tabPage73;
    private System.Windows.Forms.TabPage tabPage03;
    private System.Windows.Forms.TabPage tabPage04;
    private System.Windows.Forms.TabPage tabPage16;
    private System.Windows.Forms.TabPage tabPage15;
    private System.Windows.Forms.TabPage tabPage39;
    private System.Windows.Forms.TabPage tabPage72;
    private System.Windows.Forms.TabPage tabPage69;
    private System.Windows.Forms.TabPage tabPage23;
    private System.Windows.Forms.TabPage tabPage31;
    private System.Windows.Forms.TabPage tabPage30;
    private System.Windows.Forms.TabPage tabPage42;
    private System.Windows.Forms.TabPage tabPage41;
    private System.Windows.Forms.TabPage tabPage49;
    private System.Windows.Forms.TabPage tabPage33;
    private System.Windows.Forms.TabPage tabPage28;
    private System.Windows.Forms.TabPage tabPage29;
    private System.Windows.Forms.TabPage tabPage25;
    private System.Windows.Forms.TabPage tabPage44;
    private System.Windows.Forms.TabPage tabPage45;
    private System.Windows.Forms.TabPage tabPage48;
    private System.Windows.Forms.TabPage tabPage51;
    private System.Windows.Forms.CheckBox CheckBox_EnableLiveViewForVMware;
    private System.Windows.Forms.GroupBox GroupBox_AdvancedAccountSettings;
    private System.Windows.Forms.TextBox PageHostTextBox;
    private System.Windows.Forms.RadioButton RadioButton_UseCustomServerForMonitorInstall;
    private System.Windows.Forms.TextBox TextBox_VMwareServer;
    private System.Windows.Forms.TextBox TextBox_VMwareServerLogin;
    private RalleZa.Configuration.SecureTextBox TextBox_VMwareServerPassword;
    private System.Windows.Forms.Panel _activeProcessMonitoringPanel;
    private System.Windows.Forms.CheckBox _activeProcessesCheckBox;
    private System.Windows.Forms.Button _addSNMPNotificationButton;
    private System.Windows.Forms.Panel _alwaysCheckDriveSizePanel;
    private System.Windows.Forms.CheckBox _alwaysCheckMinimumDriveSizeCheckBox;
    private System.Windows.Forms.Button _btnEvLogRemove;
    private System.Windows.Forms.Button _btnEventFilterEdit;
    private System.Windows.Forms.Button _btnHardConfig;
    private System.Windows.Forms.Button _buttonAddLimit;
    private System.Windows.Forms.Button _buttonEditLimit;
    private System.Windows.Forms.Button _buttonEditPort;
    private System.Windows.Forms.Button _buttonEventLogDetails;
    private System.Windows.Forms.Button _buttonHardAdd;
    private System.Windows.Forms.Button _buttonHardDelete;
    private System.Windows.Forms.Button _buttonPortMoveDown;
    private System.Windows.Forms.Button _buttonPortMoveUp;
    private System.Windows.Forms.Button _buttonRemoveLimit;
    private System.Windows.Forms.Button _buttonRemovePort;
    private System.Windows.Forms.Label _checkMonitorIISServices;
    private System.Windows.Forms.CheckBox _checkboxFullAccessMode;
    private System.Windows.Forms.CheckBox _chkBoxRequireChangePwd;
    private System.Windows.Forms.CheckBox _cpuCriticalCheckBox;
    private System.Windows.Forms.Panel _cpuFreePanel;
    private System.Windows.Forms.CheckBox _cpuWarningCheckBox;
    private System.Windows.Forms.Panel _criticalCPUPanel;
    private System.Windows.Forms.NumericUpDown _criticalMinutesUpDown;
    private System.Windows.Forms.CheckBox _criticalOnReplicationCheckBox;
    private System.Windows.Forms.TextBox _domainTextBox;
    private System.Windows.Forms.Panel _driveSizePanel;
    private System.Windows.Forms.Button _editSNMPNotificationButton;
    private System.Windows.Forms.CheckBox _enableMonitorAD;
    private System.Windows.Forms.CheckBox _enableMonitorHardStats;
    private System.Windows.Forms.CheckBox _excludeServicesCheckBox;
    private System.Windows.Forms.Label _explicationInfoLabel;
    private System.Windows.Forms.Panel _gridAdLockAtt;
    private System.Windows.Forms.Panel _gridForestDomainInfo;
    private System.Windows.Forms.Panel _hyperVCriticalReplicationStateAlertPanel;
    private System.Windows.Forms.Panel _hyperVWarnReplicationStateAlertPanel;
    private System.Windows.Forms.LinkLabel _hyperlbAdvancedEditor;
    private System.Windows.Forms.Panel _maxCpuUsedPanel;
    private System.Windows.Forms.Panel _maxDiskSpacelPanel;
    private System.Windows.Forms.Panel _maxMemoryUsedPanel;
    private System.Windows.Forms.Panel _maxProcTimeToRunCriticalPanel;
    private System.Windows.Forms.Panel _maxProcTimeToRunWarningPanel;
    private System.Windows.Forms.CheckBox _maximumCPUUsedCheckBox;
    private System.Windows.Forms.CheckBox _maximumDiskSpaceUsedMBCheckBox;
    private System.Windows.Forms.CheckBox _maximumMemoryUsedMBCheckBox;
    private System.Windows.Forms.CheckBox _maximumTimeToRunCriticalCheckBox;
    private System.Windows.Forms.CheckBox _maximumTimeToRunWarningCheckBox;
    private System.Windows.Forms.CheckBox _mbFreeDiskSpaceCheckBox;
    private System.Windows.Forms.Panel _mbFreePanel;
    private System.Windows.Forms.Panel _memoryFreePanel;
    private System.Windows.Forms.Panel _minDiskPanel;
    private System.Windows.Forms.Panel _minPagePanel;
    private System.Windows.Forms.CheckBox _minimumCPUAvailableCheckBox;
    private System.Windows.Forms.Panel _minimumCPUAvailablePanel;
    private System.Windows.Forms.CheckBox _minimumCPUFreeCheckBox;
    private System.Windows.Forms.CheckBox _minimumDiskFreePercentCheckBox;
    private System.Windows.Forms.CheckBox _minimumDiskMBReadsPerSecondCheckBox;
    private System.Windows.Forms.CheckBox _minimumDriveSizeMBCheckBox;
    private System.Windows.Forms.Panel _minimumMBReadsPanel;
    private System.Windows.Forms.CheckBox _minimumMemoryAvailableCheckBox;
    private System.Windows.Forms.Panel _minimumMemoryAvailablePanel;
    private System.Windows.Forms.CheckBox _minimumMemoryFreeCheckBox;
    private System.Windows.Forms.CheckBox _minimumPageFilePagesUsedPerSecondCheckBox;
    private System.Windows.Forms.CheckBox _monitorHyperVCheckbox;
    private System.Windows.Forms.Label _monitorIISServices;
    private System.Windows.Forms.CheckBox _monitorSCOMCheckBox;
    private System.Windows.Forms.CheckBox _monitorSNMPCheckBox;
    private System.Windows.Forms.CheckBox _monitorWindowsServerBackupCheckBox;
    private System.Windows.Forms.TextBox _nameTextBox;
    private System.Windows.Forms.CheckBox _notifyWhenServicesChangeCheckBox;
    private System.Windows.Forms.Panel _outerPanelAlert;
    private System.Windows.Forms.Panel _outerPanelDefault;
    private System.Windows.Forms.CheckBox _pagesFreeCheckBox;
    private System.Windows.Forms.Panel _pagesFreePanel;
    private RalleZa.Configuration.SecureTextBox _passwordTextBox;
    private System.Windows.Forms.CheckBox _percentageFreeDiskSpaceCheckBox;
    private System.Windows.Forms.Panel _percentageFreePanel;
    private System.Windows.Forms.Panel _poolStopPanel;
    private System.Windows.Forms.Button _removeSNMPNotificationButton;
    private System.Windows.Forms.Button _removeServicesButton;
    private System.Windows.Forms.CheckBox _runAdLockCheck;
    private System.Windows.Forms.Panel _scomSettingsPanel;
    private System.Windows.Forms.CheckBox _sendSNMPNotificationsCheckBox;
    private System.Windows.Forms.Button _sendTestDataButton;
    private System.Windows.Forms.TextBox _serverTextBox;
    private System.Windows.Forms.TextBox _servicesDescriptionTextBox;
    private System.Windows.Forms.Panel _siteStopPanel;
    private System.Windows.Forms.Panel _snmpBottomPanel;
    private System.Windows.Forms.CheckBox _temperatureCheckBox;
    private System.Windows.Forms.Button _updateServicesButton;
    private System.Windows.Forms.CheckBox _usingWindowsAuthenticationCheckBox;
    private System.Windows.Forms.Panel _v1Panel;
    private System.Windows.Forms.Panel _warningCPUPanel;
    private System.Windows.Forms.CheckBox _warningOnReplicationCheckBox;
    private System.Windows.Forms.TableLayoutPanel _windowsServerBackupSettingsTableLayoutPanel;
    private System.Windows.Forms.Button _wsbCheckRequirementsButton;
    private System.Windows.Forms.Button addQueryFilterButton;
    private System.Windows.Forms.ListView age;
    private System.Windows.Forms.Button btnAzureMonitorDelete;
    private System.Windows.Forms.Button btnAzureMonitorEdit;
    private System.Windows.Forms.Button btnConfigureWebUrlDelete;
    private System.Windows.Forms.Button btnConfigureWebUrlEdit;
    private System.Windows.Forms.Button btnDeleteService;
    private System.Windows.Forms.Button btnEditService;
    private System.Windows.Forms.Button btnExchangeMonitoringMailboxEdit;
    private System.Windows.Forms.Button btnExchangeMonitoringMailboxRemove;
    private System.Windows.Forms.Button btnPingDevicesDelete;
    private System.Windows.Forms.Button btnPingDevicesEdit;
    private System.Windows.Forms.Button btnPingDevicesExport;
    private System.Windows.Forms.Button btnPingDevicesImport;
    private System.Windows.Forms.Button btnPingDevicesMoveDown;
    private System.Windows.Forms.Button btnPingDevicesMoveUp;
    private System.Windows.Forms.Button btnProcessMonitoringConditionAdd;
    private System.Windows.Forms.Button btnProcessMonitoringConditionEdit;
    private System.Windows.Forms.Button btnProcessMonitoringConditionRemove;
    private System.Windows.Forms.Button btnWebManual_RemoveCounterCond;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.Button buttonAddAzureSubscription;
    private System.Windows.Forms.Button buttonAddCounterCondition;
    private System.Windows.Forms.Button buttonAddMonitoredMailbox;
    private System.Windows.Forms.Button buttonAddPerformanceCounter;
    private System.Windows.Forms.Button buttonAddPingResponse;
    private System.Windows.Forms.Button buttonAddPlugin;
    private System.Windows.Forms.Button buttonAddPort;
    private System.Windows.Forms.Button buttonAddRule;
    private System.Windows.Forms.Button buttonAddSslCertificate;
    private System.Windows.Forms.Button buttonAddUrl;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.Button buttonCreateFileWatch;
    private System.Windows.Forms.Button buttonDeleteRule;
    private System.Windows.Forms.Button buttonDeselectAllCounters;
    private System.Windows.Forms.Button buttonEditCondition;
    private System.Windows.Forms.Button buttonEditRule;
    private System.Windows.Forms.Button buttonEraSetup;
    private System.Windows.Forms.Button buttonEraTest;
    private System.Windows.Forms.Button buttonEraTestLink;
    private System.Windows.Forms.Button buttonExportCounterConditions;
    private System.Windows.Forms.Button buttonExportEventLogFilters;
    private System.Windows.Forms.Button buttonExportMailboxes;
    private System.Windows.Forms.Button buttonExportRules;
    private System.Windows.Forms.Button buttonExportSqlQueries;
    private System.Windows.Forms.Button buttonHardwareRefresh;
    private System.Windows.Forms.Button buttonImportCounterConditions;
    private System.Windows.Forms.Button buttonImportEventLogFilters;
    private System.Windows.Forms.Button buttonImportMailboxes;
    private System.Windows.Forms.Button buttonImportRules;
    private System.Windows.Forms.Button buttonImportSqlQueries;
    private System.Windows.Forms.Button buttonManageSNMPAgents;
    private System.Windows.Forms.Button buttonMoveSqlQueryDown;
    private System.Windows.Forms.Button buttonMoveSqlQueryUp;
    private System.Windows.Forms.Button buttonObtainCollectorId;
    private System.Windows.Forms.Button buttonRefresh;
    private System.Windows.Forms.Button buttonRemove;
    private System.Windows.Forms.Button buttonRemoveCounterNode;
    private System.Windows.Forms.Button buttonResetDebugLog;
    private System.Windows.Forms.Button buttonSelectAllCounters;
    private System.Windows.Forms.Button buttonSendTestEmail;
    private System.Windows.Forms.Button buttonStorageCraftSetup;
    private System.Windows.Forms.Button buttonTestAmazonConnection;
    private System.Windows.Forms.Button buttonTestExchangeConnection;
    private System.Windows.Forms.Button buttonTestSCOMConnection;
    private System.Windows.Forms.Button buttonTestSqlConnection;
    private System.Windows.Forms.Button buttonTestVMwareConnection;
    private System.Windows.Forms.Button buttonTestXenServerConnection;
    private System.Windows.Forms.Button buttonToggleMaintenance;
    private System.Windows.Forms.Button buttonWsusSetup;
    private System.Windows.Forms.ComboBox cbPrioritySendNotificationOnWindowsUpdates;
    private System.Windows.Forms.CheckBox chbEnableWebCam;
    private System.Windows.Forms.CheckBox chbKeepPerformanceCountersHistory;
    private System.Windows.Forms.CheckBox chbSendFileWatchNotifications;
    private System.Windows.Forms.CheckBox checkBoxAdvancedPingOptions;
    private System.Windows.Forms.CheckBox checkBoxAmazon;
    private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
    private System.Windows.Forms.CheckBox checkBoxAzure;
    private System.Windows.Forms.CheckBox checkBoxDisableHardDiskMonitoring;
    private System.Windows.Forms.CheckBox checkBoxEmailFilesEnabled;
    private System.Windows.Forms.CheckBox checkBoxEmailUseSSL;
    private System.Windows.Forms.CheckBox checkBoxEnableHibernate;
    private System.Windows.Forms.CheckBox checkBoxEnableLiveScreen;
    private System.Windows.Forms.CheckBox checkBoxEnableLock;
    private System.Windows.Forms.CheckBox checkBoxEnableLogin;
    private System.Windows.Forms.CheckBox checkBoxEnableLogoff;
    private System.Windows.Forms.CheckBox checkBoxEnablePagerDuty;
    private System.Windows.Forms.CheckBox checkBoxEnablePowerOff;
    private System.Windows.Forms.CheckBox checkBoxEnableRestart;
    private System.Windows.Forms.CheckBox checkBoxEnableShutDown;
    private System.Windows.Forms.CheckBox checkBoxEnableSupportRequest;
    private System.Windows.Forms.CheckBox checkBoxEnableSuspend;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslog;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogDiskReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogMemoryReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogNetworkReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogPingReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogPingResponseReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogProcessorReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSyslogUsersReport;
    private System.Windows.Forms.CheckBox checkBoxEnableSystemTrayIcon;
    private System.Windows.Forms.CheckBox checkBoxEnableUserChat;
    private System.Windows.Forms.CheckBox checkBoxEnableZendesk;
    private System.Windows.Forms.CheckBox checkBoxFileBrowsingEnabled;
    private System.Windows.Forms.CheckBox checkBoxFileBrowsingIncludeHiddenFiles;
    private System.Windows.Forms.CheckBox checkBoxFileBrowsingIncludeHiddenFolders;
    private System.Windows.Forms.CheckBox checkBoxFileDeleteEnabled;
    private System.Windows.Forms.CheckBox checkBoxFilePreviewEnabled;
    private System.Windows.Forms.CheckBox checkBoxForceHibernate;
    private System.Windows.Forms.CheckBox checkBoxForceLogoff;
    private System.Windows.Forms.CheckBox checkBoxForcePowerOff;
    private System.Windows.Forms.CheckBox checkBoxForceRestart;
    private System.Windows.Forms.CheckBox checkBoxForceShutDown;
    private System.Windows.Forms.CheckBox checkBoxForceSuspend;
    private System.Windows.Forms.CheckBox checkBoxGeneralOptions;
    private System.Windows.Forms.CheckBox checkBoxHardDriveLimit;
    private System.Windows.Forms.CheckBox checkBoxHardwareHistory;
    private System.Windows.Forms.CheckBox checkBoxHideWindow;
    private System.Windows.Forms.CheckBox checkBoxMonitorIis;
    private System.Windows.Forms.CheckBox checkBoxMonitorPing;
    private System.Windows.Forms.CheckBox checkBoxNetworkLimit;
    private System.Windows.Forms.CheckBox checkBoxNotifyPoolStop;
    private System.Windows.Forms.CheckBox checkBoxNotifySiteStop;
    private System.Windows.Forms.CheckBox checkBoxPagerDutyCriticalNotifications;
    private System.Windows.Forms.CheckBox checkBoxPagerDutyElevatedNotifications;
    private System.Windows.Forms.CheckBox checkBoxPagerDutyLowNotifications;
    private System.Windows.Forms.CheckBox checkBoxPagerDutyNormalNotifications;
    private System.Windows.Forms.CheckBox checkBoxPluginDebugLog;
    private System.Windows.Forms.CheckBox checkBoxPowerShellUserImpersonation;
    private System.Windows.Forms.CheckBox checkBoxRemoteControlAllowDisable;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnAntivirusDisabled;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnAntivirusOutOfDate;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnApplicationInstall;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnApplicationUninstall;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnBelowCPUUsage;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnCPUUsage;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnDevicesPingResponses;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnEventLogFilters;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnFirewallDisabled;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnLowBattery;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnLowHDDSpace;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnLowMemory;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnPortNotAccessible;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnRebootRequired;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnSMARTWarning;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnSSLCertificateExpiration;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnShutDown;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnStartUp;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnSuspend;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnUSBDeviceInsert;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnUSBDeviceRemove;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnUnauthorizedHardware;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnUserLogin;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnUserLogout;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnWakeUp;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnWebSiteNotAvailable;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationOnWindowsUpdates;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationWhenIPChanged;
    private System.Windows.Forms.CheckBox checkBoxSendNotificationWhenOffline;
    private System.Windows.Forms.CheckBox checkBoxServiceLimit;
    private System.Windows.Forms.CheckBox checkBoxServices;
    private System.Windows.Forms.CheckBox checkBoxSyslogReportUseCustomServer;
    private System.Windows.Forms.CheckBox checkBoxVMwareVirtualCenter;
    private System.Windows.Forms.CheckBox checkBoxWakeOnWANOverInternet;
    private System.Windows.Forms.CheckBox checkBoxWebsiteBanner;
    private System.Windows.Forms.CheckBox checkBoxXenServer;
    private System.Windows.Forms.CheckBox checkBoxZendeskCreateCriticalTickets;
    private System.Windows.Forms.CheckBox checkBoxZendeskCreateElevatedTickets;
    private System.Windows.Forms.CheckBox checkBoxZendeskCreateLowTickets;
    private System.Windows.Forms.CheckBox checkBoxZendeskCreateNormalTickets;
    private System.Windows.Forms.CheckBox checkBoxZipEmailedFile;
    private System.Windows.Forms.CheckBox chkExchangeMonitorMailboxes;
    private System.Windows.Forms.CheckBox chkExchangeWarnMailboxDismounted;
    private System.Windows.Forms.CheckBox chkExchangeWarnMailboxMounted;
    private System.Windows.Forms.CheckBox chkExchangeWarnMailboxQueueHigh;
    private System.Windows.Forms.CheckBox chkbxCounterConditions;
    private System.Windows.Forms.CheckBox chkbxExchangeMonitor;
    private System.Windows.Forms.ComboBox comboBoxWindowsUpdates;
    private System.Windows.Forms.Button configurePluginButton;
    private System.Windows.Forms.ListView counterConditionList;
    private MaintenanceSchedulePicker dateTimePickerMaintenanceSchedule;
    private System.Windows.Forms.Button editPluginButton;
    private System.Windows.Forms.Button editProcessButton;
    private System.Windows.Forms.Button editQueryFilterButton;
    private System.Windows.Forms.TextBox eraDomainTextBox;
    private System.Windows.Forms.CheckBox eraFailedNotifyCheckBox;
    private PriorityComboBox eraFailedPriority;
    private System.Windows.Forms.GroupBox eraGroupBox;
    private System.Windows.Forms.CheckBox eraMonitorCheckBox;
    private RalleZa.Configuration.SecureTextBox eraPasswordTextBox;
    private System.Windows.Forms.NumericUpDown eraPortInput;
    private System.Windows.Forms.TextBox eraServerTextBox;
    private System.Windows.Forms.CheckBox eraSuccessNotifyCheckBox;
    private PriorityComboBox eraSuccessPriority;
    private System.Windows.Forms.CheckBox eraThreatNotifyCheckBox;
    private PriorityComboBox eraThreatPriority;
    private System.Windows.Forms.TextBox eraUsernameTextBox;
    private System.Windows.Forms.CheckBox eraWindowsAuthCheckBox;
    private System.Windows.Forms.SaveFileDialog exportDialog;
    private System.Windows.Forms.GroupBox groupAmazonAccessKeys;
    private System.Windows.Forms.GroupBox groupBoxAzureAppSettings;
    private System.Windows.Forms.GroupBox groupBoxDescription;
    private System.Windows.Forms.GroupBox groupBoxPingDevicesOptions;
    private System.Windows.Forms.GroupBox groupBoxServices;
    private System.Windows.Forms.GroupBox groupBoxWebsiteBanner;
    private System.Windows.Forms.GroupBox groupBoxXenServerSettings;
    private System.Windows.Forms.GroupBox groupNameTextBox;
    private System.Windows.Forms.GroupBox groupVMwareESXiHosts;
    private System.Windows.Forms.GroupBox groupVMwareSendVirtualCenterEmails;
    private System.Windows.Forms.GroupBox groupVMwareVirtualMachineStatus;
    private System.Windows.Forms.ComboBox hardDriveLimitSelector;
    private System.Windows.Forms.TextBox hardDriveLimitTextBox1;
    private System.Windows.Forms.TextBox hardDriveLimitTextBox2;
    private System.Windows.Forms.NumericUpDown highDatabaseSizeInput;
    private PriorityComboBox highDatabaseSizePriority;
    private System.Windows.Forms.OpenFileDialog importDialog;
    private System.Windows.Forms.Label labelCopyright;
    private System.Windows.Forms.Label labelCopyrightSecondary;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.Label labelHeading;
    private System.Windows.Forms.Label labelIisVersion;
    private System.Windows.Forms.Label labelNote;
    private System.Windows.Forms.Label labelPasswordHint;
    private System.Windows.Forms.Label labelRetry;
    private System.Windows.Forms.Label labelServerText;
    private System.Windows.Forms.Label labelServerTitle;
    private System.Windows.Forms.Label labelServiceCount;
    private System.Windows.Forms.Label labelStatusText;
    private System.Windows.Forms.Label labelTaskCount;
    private System.Windows.Forms.Label labelTimeout;
    private System.Windows.Forms.Label labelTokenHint;
    private System.Windows.Forms.Label labelUsernameHint;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelWarning;
    private System.Windows.Forms.Label lblExchange_AdminPassword;
    private System.Windows.Forms.Label lblExchange_AdminUsername;
    private System.Windows.Forms.Label lblExchange_ServerText;
    private System.Windows.Forms.Label lblMonitoredMailboxes;
    private System.Windows.Forms.Label lblWarnExchangeMailboxQueueHigh;
    private System.Windows.Forms.Label lblWebManual_PerfConditions;
    private System.Windows.Forms.Label lblWebManual_PerfCounters;
    private System.Windows.Forms.LinkLabel linkDocumentationLink;
    private System.Windows.Forms.LinkLabel linkExportConfiguration;
    private System.Windows.Forms.LinkLabel linkHelpLink;
    private System.Windows.Forms.LinkLabel linkImportConfiguration;
    private System.Windows.Forms.LinkLabel linkLegacyConfig;
    private System.Windows.Forms.LinkLabel linkLegacyLogs;
    private System.Windows.Forms.LinkLabel linkLegacySetup;
    private System.Windows.Forms.LinkLabel linkObtainKeyLink;
    private System.Windows.Forms.LinkLabel linkSupportEmail;
    private System.Windows.Forms.LinkLabel linkUpdateAccessIdLink;
    private System.Windows.Forms.LinkLabel linkWebsite;
    private System.Windows.Forms.ListView listViewAccounts;
    private System.Windows.Forms.ListView listViewAppPools;
    private System.Windows.Forms.ListView listViewCertificates;
    private System.Windows.Forms.ListView listViewDisks;
    private System.Windows.Forms.ListView listViewHardware;
    private System.Windows.Forms.ListView listViewMain;
    private System.Windows.Forms.ListView listViewNetwork;
    private System.Windows.Forms.ListView listViewPerformance;
    private System.Windows.Forms.ListView listViewPorts;
    private System.Windows.Forms.ListView listViewPrinters;
    private System.Windows.Forms.ListView listViewProcesses;
    private System.Windows.Forms.ListView listViewScheduledTasks;
    private System.Windows.Forms.ListView listViewSecurity;
    private System.Windows.Forms.ListView listViewServices;
    private System.Windows.Forms.ListView listViewSoftware;
    private System.Windows.Forms.ListView listViewUpdates;
    private System.Windows.Forms.ListView listViewUsers;
    private System.Windows.Forms.ListView listViewWebSites;
    private System.Windows.Forms.CheckBox loginProviderFailedNotifyCheckBox;
    private PriorityComboBox loginProviderFailedPriority;
    private System.Windows.Forms.CheckBox loginProviderMonitorCheckBox;
    private PriorityComboBox loginProviderPriority;
    private System.Windows.Forms.CheckBox loginProviderSuccessNotifyCheckBox;
    private PriorityComboBox loginProviderSuccessPriority;
    private System.Windows.Forms.NumericUpDown longQueryTimeInput;
    private PriorityComboBox longQueryTimePriority;
    private System.Windows.Forms.ListView lvMailboxes;
    private System.Windows.Forms.CheckBox monitorSqlServer;
    private System.Windows.Forms.CheckBox monitorVMware;
    private System.Windows.Forms.Button movePluginDownButton;
    private System.Windows.Forms.Button movePluginUpButton;
    private System.Windows.Forms.NumericUpDown ndEmailAlert_SMTPPort;
    private System.Windows.Forms.ComboBox networkLimitSelector;
    private System.Windows.Forms.TextBox networkLimitTextBox1;
    private System.Windows.Forms.TextBox networkLimitTextBox2;
    private System.Windows.Forms.CheckBox notifyHighDatabaseSize;
    private System.Windows.Forms.CheckBox notifyLongQueryTime;
    private System.Windows.Forms.CheckBox notifyOnMatch;
    private System.Windows.Forms.CheckBox notifyOnRecovery;
    private System.Windows.Forms.CheckBox notifyQueryFilter;
    private System.Windows.Forms.NumericUpDown nudExchangeMailboxQueueHigh;
    private System.Windows.Forms.NumericUpDown numXenServerPort;
    private System.Windows.Forms.NumericUpDown numericUpDownBelowCPUUsagePercentage;
    private System.Windows.Forms.NumericUpDown numericUpDownBelowCPUUsageTimeInterval;
    private System.Windows.Forms.NumericUpDown numericUpDownCPUUsagePercentage;
    private System.Windows.Forms.NumericUpDown numericUpDownCPUUsageTimeInterval;
    private System.Windows.Forms.NumericUpDown numericUpDownEmailServerPort;
    private System.Windows.Forms.NumericUpDown numericUpDownEventsPerPage;
    private System.Windows.Forms.NumericUpDown numericUpDownLowMemoryPercentage;
    private System.Windows.Forms.NumericUpDown numericUpDownLowMemoryTimeInterval;
    private System.Windows.Forms.NumericUpDown numericUpDownNotificationOnSSLCertificateExpirationDays;
    private System.Windows.Forms.NumericUpDown numericUpDownNotificationOnServiceStopMinutes;
    private System.Windows.Forms.NumericUpDown numericUpDownNotificationOnWebSiteNotAvailableMinutes;
    private System.Windows.Forms.NumericUpDown numericUpDownPortInterval;
    private System.Windows.Forms.NumericUpDown numericUpDownProxyPort;
    private System.Windows.Forms.NumericUpDown numericUpDownSyslogPort;
    private System.Windows.Forms.NumericUpDown numericUpDownSyslogReportCustomServerPort;
    private System.Windows.Forms.NumericUpDown numericUpDownSyslogReportIntervalMinutes;
    private System.Windows.Forms.NumericUpDown numericUpDownWakeOnWANOverInternetPort;
    private System.Windows.Forms.OpenFileDialog openFileDialogSettings;
    private System.Windows.Forms.PictureBox pictureBoxLegacyOne;
    private System.Windows.Forms.PictureBox pictureBoxLegacyThree;
    private System.Windows.Forms.PictureBox pictureBoxLegacyTwo;
    private System.Windows.Forms.Panel pingAdvancedControl1;
    private System.Windows.Forms.Panel pingAdvancedControl2;
    private System.Windows.Forms.Panel pingAdvancedControl3;
    private System.Windows.Forms.Panel pingAdvancedControl4;
    private System.Windows.Forms.ListView pluginList;
    private System.Windows.Forms.Panel pnlExchangeOptions;
    private System.Windows.Forms.ComboBox priorityComboBoxNotificationOnWindowsUpdates;
    private PriorityComboBox priorityControlNotificationOnADUserLocked;
    private PriorityComboBox priorityControlNotificationOnAntivirusDisabled;
    private PriorityComboBox priorityControlNotificationOnAntivirusOutOfDate;
    private PriorityComboBox priorityControlNotificationOnApplicationInstall;
    private PriorityComboBox priorityControlNotificationOnApplicationUninstall;
    private PriorityComboBox priorityControlNotificationOnBelowCPUUsage;
    private PriorityComboBox priorityControlNotificationOnCPUUsage;
    private PriorityComboBox priorityControlNotificationOnExchangeDatabaseDismounted;
    private PriorityComboBox priorityControlNotificationOnExchangeDatabaseMounted;
    private PriorityComboBox priorityControlNotificationOnExchangeHighQueueSize;
    private PriorityComboBox priorityControlNotificationOnFirewallDisabled;
    private PriorityComboBox priorityControlNotificationOnHyperVReplicationCritical;
    private PriorityComboBox priorityControlNotificationOnHyperVReplicationWarning;
    private PriorityComboBox priorityControlNotificationOnIISAppPoolStop;
    private PriorityComboBox priorityControlNotificationOnIISWebSiteStop;
    private PriorityComboBox priorityControlNotificationOnLowBattery;
    private PriorityComboBox priorityControlNotificationOnLowMemory;
    private PriorityComboBox priorityControlNotificationOnPortNotAccessible;
    private PriorityComboBox priorityControlNotificationOnRebootRequired;
    private PriorityComboBox priorityControlNotificationOnSMARTWarning;
    private PriorityComboBox priorityControlNotificationOnSSLCertificateExpiration;
    private PriorityComboBox priorityControlNotificationOnServiceStop;
    private PriorityComboBox priorityControlNotificationOnShutDown;
    private PriorityComboBox priorityControlNotificationOnStartUp;
    private PriorityComboBox priorityControlNotificationOnSuspend;
    private PriorityComboBox priorityControlNotificationOnUSBDeviceInsert;
    private PriorityComboBox priorityControlNotificationOnUSBDeviceRemove;
    private PriorityComboBox priorityControlNotificationOnUserLogin;
    private PriorityComboBox priorityControlNotificationOnUserLogout;
    private PriorityComboBox priorityControlNotificationOnWakeUp;
    private PriorityComboBox priorityControlNotificationOnWebSiteNotAvailable;
    private System.Windows.Forms.ListView queryFilterList;
    private System.Windows.Forms.RadioButton radioButtonCustomProxy;
    private System.Windows.Forms.RadioButton radioButtonErrorReportingDisabled;
    private System.Windows.Forms.RadioButton radioButtonErrorReportingEnabled;
    private System.Windows.Forms.RadioButton radioButtonImperial;
    private System.Windows.Forms.RadioButton radioButtonMetric;
    private System.Windows.Forms.RadioButton radioButtonNoProxy;
    private System.Windows.Forms.RadioButton radioButtonOptimizeCPU;
    private System.Windows.Forms.RadioButton radioButtonOptimizeMemory;
    private System.Windows.Forms.RadioButton radioButtonZendeskUseAPIToken;
    private System.Windows.Forms.RadioButton radioButtonZendeskUsePassword;
    private System.Windows.Forms.CheckBox rbWebPageManual;
    private System.Windows.Forms.RadioButton rbtnManualSourceWebBrowser;
    private System.Windows.Forms.RadioButton rbutAlertsSMS_SMTPServer;
    private System.Windows.Forms.RadioButton rbutAlertsWebPageNotAuthenticated_Authenticated;
    private System.Windows.Forms.RadioButton rbutEmailAlert_NoSSL;
    private System.Windows.Forms.RadioButton rbutEmailAlert_SSL;
    private System.Windows.Forms.RadioButton rbutExchangeOnline;
    private System.Windows.Forms.RadioButton rbutExchange_Manual2007_2010;
    private System.Windows.Forms.RadioButton rbutExchange_Manual2013;
    private System.Windows.Forms.GroupBox remoteControlGroupBox;
    private System.Windows.Forms.CheckBox remoteControlOptionCheckBox;
    private System.Windows.Forms.RadioButton remoteControlOptionOneRadio;
    private System.Windows.Forms.RadioButton remoteControlOptionTwoRadio;
    private System.Windows.Forms.CheckBox remoteControlResetCheckBox;
    private System.Windows.Forms.Button removeProcessButton;
    private System.Windows.Forms.Button removeQueryFilterButton;
    private RulesControl rulesControl;
    private RalleZa.Configuration.SecureTextBox secureTextBoxEmailPassword;
    private RalleZa.Configuration.SecureTextBox secureTextBoxPowerShellUserImpersonationPassword;
    private RalleZa.Configuration.SecureTextBox secureTextBoxProxyPassword;
    private RalleZa.Configuration.SecureTextBox secureTextBoxZendeskPassword;
    private System.Windows.Forms.CheckBox sendProcessNotifications;
    private System.Windows.Forms.ComboBox serviceLimitSelector;
    private System.Windows.Forms.TextBox serviceLimitTextBox;
    private System.Windows.Forms.Button showPluginInfoButton;
    private System.Windows.Forms.RadioButton sqlDefaultInstanceOption;
    private System.Windows.Forms.TextBox sqlInstanceNameBox;
    private System.Windows.Forms.RadioButton sqlNamedInstanceOption;
    private RalleZa.Configuration.SecureTextBox sqlPasswordBox;
    private System.Windows.Forms.GroupBox sqlServerGroup;
    private System.Windows.Forms.TextBox sqlServerNameBox;
    private System.Windows.Forms.CheckBox sqlShowSystemDatabases;
    private System.Windows.Forms.TextBox sqlUsernameBox;
    private System.Windows.Forms.CheckBox sqlWindowsAuthentication;
    private PriorityComboBox storageCraftFailedBackupPriority;
    private System.Windows.Forms.CheckBox storageCraftFailedBackupsCheckBox;
    private System.Windows.Forms.CheckBox storageCraftFailedNotifyCheckBox;
    private PriorityComboBox storageCraftFailedNotifyPriority;
    private System.Windows.Forms.CheckBox storageCraftLicenseCheckBox;
    private System.Windows.Forms.NumericUpDown storageCraftLicenseDaysInput;
    private PriorityComboBox storageCraftLicensePriority;
    private System.Windows.Forms.CheckBox storageCraftMonitorCheckBox;
    private PriorityComboBox storageCraftSuccessBackupPriority;
    private System.Windows.Forms.CheckBox storageCraftSuccessBackupsCheckBox;
    private System.Windows.Forms.CheckBox storageCraftSuccessNotifyCheckBox;
    private PriorityComboBox storageCraftSuccessNotifyPriority;
    private System.Windows.Forms.TextBox tboxAlertsSMS_SMTPServer;
    private System.Windows.Forms.TextBox tboxAlertsWebPageNotAuthenticated_Password;
    private System.Windows.Forms.TextBox tboxAlertsWebPageNotAuthenticated_Username;
    private System.Windows.Forms.TextBox tboxEmailAlert_From;
    private System.Windows.Forms.TextBox tboxEmailAlert_FromAddress;
    private RalleZa.Configuration.SecureTextBox tboxEmailAlert_Password;
    private System.Windows.Forms.TextBox tboxEmailAlert_SMTPPort;
    private System.Windows.Forms.TextBox tboxEmailAlert_SMTPServer;
    private System.Windows.Forms.TextBox tboxEmailAlert_Username;
    private System.Windows.Forms.TextBox textBoxAmazonAccessKeyID;
    private RalleZa.Configuration.SecureTextBox textBoxAmazonSecretAccessKey;
    private System.Windows.Forms.TextBox textBoxComputerName;
    private System.Windows.Forms.TextBox textBoxDescription;
    private System.Windows.Forms.TextBox textBoxEmailFrom;
    private System.Windows.Forms.TextBox textBoxEmailServerAddress;
    private System.Windows.Forms.TextBox textBoxEmailUsername;
    private System.Windows.Forms.TextBox textBoxHostName;
    private System.Windows.Forms.TextBox textBoxPagerDutyIncidentKey;
    private System.Windows.Forms.TextBox textBoxPingServer;
    private System.Windows.Forms.TextBox textBoxPowerShellUserImpersonationDomain;
    private System.Windows.Forms.TextBox textBoxPowerShellUserImpersonationUsername;
    private System.Windows.Forms.TextBox textBoxProxyServer;
    private System.Windows.Forms.TextBox textBoxProxyUsername;
    private System.Windows.Forms.TextBox textBoxServices;
    private System.Windows.Forms.TextBox textBoxSyslogReportCustomServer;
    private System.Windows.Forms.TextBox textBoxSyslogServer;
    private RalleZa.Configuration.SecureTextBox textBoxVMwarePassword;
    private System.Windows.Forms.TextBox textBoxVMwareUsername;
    private System.Windows.Forms.TextBox textBoxWebsiteBanner;
    private System.Windows.Forms.TextBox textBoxZendeskEmail;
    private System.Windows.Forms.TextBox textBoxZendeskName;
    private System.Windows.Forms.TextBox textBoxZendeskSubdomain;
    private System.Windows.Forms.TextBox textBoxZendeskUsername;
    private System.Windows.Forms.TreeView treeViewComponents;
    private System.Windows.Forms.TreeView tvwWebManual_Counters;
    private RalleZa.Configuration.SecureTextBox txtExchange_AdminPassword;
    private System.Windows.Forms.TextBox txtExchange_AdminUsername;
    private System.Windows.Forms.TextBox txtExchange_ServerName;
    private System.Windows.Forms.TextBox txtWebPageManual_Source;
    private System.Windows.Forms.TextBox txtXenServerUsername;
    private System.Windows.Forms.TextBox txtXenserverName;
    private System.Windows.Forms.RadioButton useDefaultProxyRadio;
    private System.Windows.Forms.GroupBox vmwareGroup;
    private System.Windows.Forms.CheckBox wsusDownstreamCheckBox;
    private System.Windows.Forms.GroupBox wsusGroupBox;
    private System.Windows.Forms.CheckBox wsusMonitorCheckBox;
    private System.Windows.Forms.CheckBox wsusNotifyCheckBox;
    private PriorityComboBox wsusSyncPriority;
    private RalleZa.Configuration.SecureTextBox xenServerPasswordTextBox;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The window: the main tabs (general, monitoring, advanced, features, about) with the monitoring and
    /// advanced pages inside them; each page lists its controls top to bottom, a caption above each field.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.mainTabControl = new System.Windows.Forms.TabControl();
        this.tabControlSecondary = new System.Windows.Forms.TabControl();
        this.tabPageGeneral = new System.Windows.Forms.TabPage();
        this.tabPageMonitoring = new System.Windows.Forms.TabPage();
        this.tabPageAdvanced = new System.Windows.Forms.TabPage();
        this.tabPageFeatures = new System.Windows.Forms.TabPage();
        this.tabPageStatus = new System.Windows.Forms.TabPage();
        this.tabPage10 = new System.Windows.Forms.TabPage();
        this.tabPage63 = new System.Windows.Forms.TabPage();
        this.tabPage18 = new System.Windows.Forms.TabPage();
        this.tabPage56 = new System.Windows.Forms.TabPage();
        this.tabPage19 = new System.Windows.Forms.TabPage();
        this.tabPage61 = new System.Windows.Forms.TabPage();
        this.tabPage54 = new System.Windows.Forms.TabPage();
        this.tabPage12 = new System.Windows.Forms.TabPage();
        this.tabPage02 = new System.Windows.Forms.TabPage();
        this.tabPage08 = new System.Windows.Forms.TabPage();
        this.tabPage11 = new System.Windows.Forms.TabPage();
        this.tabPage09 = new System.Windows.Forms.TabPage();
        this.tabPage46 = new System.Windows.Forms.TabPage();
        this.tabPage35 = new System.Windows.Forms.TabPage();
        this.tabPage38 = new System.Windows.Forms.TabPage();
        this.tabPage26 = new System.Windows.Forms.TabPage();
        this.tabPage32 = new System.Windows.Forms.TabPage();
        this.tabPage34 = new System.Windows.Forms.TabPage();
        this.tabPage22 = new System.Windows.Forms.TabPage();
        this.tabPage37 = new System.Windows.Forms.TabPage();
        this.tabPage57 = new System.Windows.Forms.TabPage();
        this.tabPage60 = new System.Windows.Forms.TabPage();
        this.tabPage13 = new System.Windows.Forms.TabPage();
        this.tabPage20 = new System.Windows.Forms.TabPage();
        this.tabPage59 = new System.Windows.Forms.TabPage();
        this.tabPage06 = new System.Windows.Forms.TabPage();
        this.tabPage70 = new System.Windows.Forms.TabPage();
        this.tabPage64 = new System.Windows.Forms.TabPage();
        this.tabPage14 = new System.Windows.Forms.TabPage();
        this.tabPage24 = new System.Windows.Forms.TabPage();
        this._hyperVSettingsV1TabPage = new System.Windows.Forms.TabPage();
        this.TabPage_VMware = new System.Windows.Forms.TabPage();
        this.tabPageAzureMonitor = new System.Windows.Forms.TabPage();
        this.eraTabPage = new System.Windows.Forms.TabPage();
        this.storageCraftTabPage = new System.Windows.Forms.TabPage();
        this.any = new System.Windows.Forms.TabPage();
        this.tabPageSecurity = new System.Windows.Forms.TabPage();
        this.tabPage55 = new System.Windows.Forms.TabPage();
        this.tabPage58 = new System.Windows.Forms.TabPage();
        this.tabPage67 = new System.Windows.Forms.TabPage();
        this.tabPage53 = new System.Windows.Forms.TabPage();
        this.tabPage74 = new System.Windows.Forms.TabPage();
        this.tabPage65 = new System.Windows.Forms.TabPage();
        this.tabPage50 = new System.Windows.Forms.TabPage();
        this.tabPage73 = new System.Windows.Forms.TabPage();
        this.tabPage03 = new System.Windows.Forms.TabPage();
        this.tabPage04 = new System.Windows.Forms.TabPage();
        this.tabPage16 = new System.Windows.Forms.TabPage();
        this.tabPage15 = new System.Windows.Forms.TabPage();
        this.tabPage39 = new System.Windows.Forms.TabPage();
        this.tabPage72 = new System.Windows.Forms.TabPage();
        this.tabPage69 = new System.Windows.Forms.TabPage();
        this.tabPage23 = new System.Windows.Forms.TabPage();
        this.tabPage31 = new System.Windows.Forms.TabPage();
        this.tabPage30 = new System.Windows.Forms.TabPage();
        this.tabPage42 = new System.Windows.Forms.TabPage();
        this.tabPage41 = new System.Windows.Forms.TabPage();
        this.tabPage49 = new System.Windows.Forms.TabPage();
        this.tabPage33 = new System.Windows.Forms.TabPage();
        this.tabPage28 = new System.Windows.Forms.TabPage();
        this.tabPage29 = new System.Windows.Forms.TabPage();
        this.tabPage25 = new System.Windows.Forms.TabPage();
        this.tabPage44 = new System.Windows.Forms.TabPage();
        this.tabPage45 = new System.Windows.Forms.TabPage();
        this.tabPage48 = new System.Windows.Forms.TabPage();
        this.tabPage51 = new System.Windows.Forms.TabPage();
        this.CheckBox_EnableLiveViewForVMware = new System.Windows.Forms.CheckBox();
        this.GroupBox_AdvancedAccountSettings = new System.Windows.Forms.GroupBox();
        this.PageHostTextBox = new System.Windows.Forms.TextBox();
        this.RadioButton_UseCustomServerForMonitorInstall = new System.Windows.Forms.RadioButton();
        this.TextBox_VMwareServer = new System.Windows.Forms.TextBox();
        this.TextBox_VMwareServerLogin = new System.Windows.Forms.TextBox();
        this.TextBox_VMwareServerPassword = new RalleZa.Configuration.SecureTextBox();
        this._activeProcessMonitoringPanel = new System.Windows.Forms.Panel();
        this._activeProcessesCheckBox = new System.Windows.Forms.CheckBox();
        this._addSNMPNotificationButton = new System.Windows.Forms.Button();
        this._alwaysCheckDriveSizePanel = new System.Windows.Forms.Panel();
        this._alwaysCheckMinimumDriveSizeCheckBox = new System.Windows.Forms.CheckBox();
        this._btnEvLogRemove = new System.Windows.Forms.Button();
        this._btnEventFilterEdit = new System.Windows.Forms.Button();
        this._btnHardConfig = new System.Windows.Forms.Button();
        this._buttonAddLimit = new System.Windows.Forms.Button();
        this._buttonEditLimit = new System.Windows.Forms.Button();
        this._buttonEditPort = new System.Windows.Forms.Button();
        this._buttonEventLogDetails = new System.Windows.Forms.Button();
        this._buttonHardAdd = new System.Windows.Forms.Button();
        this._buttonHardDelete = new System.Windows.Forms.Button();
        this._buttonPortMoveDown = new System.Windows.Forms.Button();
        this._buttonPortMoveUp = new System.Windows.Forms.Button();
        this._buttonRemoveLimit = new System.Windows.Forms.Button();
        this._buttonRemovePort = new System.Windows.Forms.Button();
        this._checkMonitorIISServices = new System.Windows.Forms.Label();
        this._checkboxFullAccessMode = new System.Windows.Forms.CheckBox();
        this._chkBoxRequireChangePwd = new System.Windows.Forms.CheckBox();
        this._cpuCriticalCheckBox = new System.Windows.Forms.CheckBox();
        this._cpuFreePanel = new System.Windows.Forms.Panel();
        this._cpuWarningCheckBox = new System.Windows.Forms.CheckBox();
        this._criticalCPUPanel = new System.Windows.Forms.Panel();
        this._criticalMinutesUpDown = new System.Windows.Forms.NumericUpDown();
        this._criticalOnReplicationCheckBox = new System.Windows.Forms.CheckBox();
        this._domainTextBox = new System.Windows.Forms.TextBox();
        this._driveSizePanel = new System.Windows.Forms.Panel();
        this._editSNMPNotificationButton = new System.Windows.Forms.Button();
        this._enableMonitorAD = new System.Windows.Forms.CheckBox();
        this._enableMonitorHardStats = new System.Windows.Forms.CheckBox();
        this._excludeServicesCheckBox = new System.Windows.Forms.CheckBox();
        this._explicationInfoLabel = new System.Windows.Forms.Label();
        this._gridAdLockAtt = new System.Windows.Forms.Panel();
        this._gridForestDomainInfo = new System.Windows.Forms.Panel();
        this._hyperVCriticalReplicationStateAlertPanel = new System.Windows.Forms.Panel();
        this._hyperVWarnReplicationStateAlertPanel = new System.Windows.Forms.Panel();
        this._hyperlbAdvancedEditor = new System.Windows.Forms.LinkLabel();
        this._maxCpuUsedPanel = new System.Windows.Forms.Panel();
        this._maxDiskSpacelPanel = new System.Windows.Forms.Panel();
        this._maxMemoryUsedPanel = new System.Windows.Forms.Panel();
        this._maxProcTimeToRunCriticalPanel = new System.Windows.Forms.Panel();
        this._maxProcTimeToRunWarningPanel = new System.Windows.Forms.Panel();
        this._maximumCPUUsedCheckBox = new System.Windows.Forms.CheckBox();
        this._maximumDiskSpaceUsedMBCheckBox = new System.Windows.Forms.CheckBox();
        this._maximumMemoryUsedMBCheckBox = new System.Windows.Forms.CheckBox();
        this._maximumTimeToRunCriticalCheckBox = new System.Windows.Forms.CheckBox();
        this._maximumTimeToRunWarningCheckBox = new System.Windows.Forms.CheckBox();
        this._mbFreeDiskSpaceCheckBox = new System.Windows.Forms.CheckBox();
        this._mbFreePanel = new System.Windows.Forms.Panel();
        this._memoryFreePanel = new System.Windows.Forms.Panel();
        this._minDiskPanel = new System.Windows.Forms.Panel();
        this._minPagePanel = new System.Windows.Forms.Panel();
        this._minimumCPUAvailableCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumCPUAvailablePanel = new System.Windows.Forms.Panel();
        this._minimumCPUFreeCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumDiskFreePercentCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumDiskMBReadsPerSecondCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumDriveSizeMBCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumMBReadsPanel = new System.Windows.Forms.Panel();
        this._minimumMemoryAvailableCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumMemoryAvailablePanel = new System.Windows.Forms.Panel();
        this._minimumMemoryFreeCheckBox = new System.Windows.Forms.CheckBox();
        this._minimumPageFilePagesUsedPerSecondCheckBox = new System.Windows.Forms.CheckBox();
        this._monitorHyperVCheckbox = new System.Windows.Forms.CheckBox();
        this._monitorIISServices = new System.Windows.Forms.Label();
        this._monitorSCOMCheckBox = new System.Windows.Forms.CheckBox();
        this._monitorSNMPCheckBox = new System.Windows.Forms.CheckBox();
        this._monitorWindowsServerBackupCheckBox = new System.Windows.Forms.CheckBox();
        this._nameTextBox = new System.Windows.Forms.TextBox();
        this._notifyWhenServicesChangeCheckBox = new System.Windows.Forms.CheckBox();
        this._outerPanelAlert = new System.Windows.Forms.Panel();
        this._outerPanelDefault = new System.Windows.Forms.Panel();
        this._pagesFreeCheckBox = new System.Windows.Forms.CheckBox();
        this._pagesFreePanel = new System.Windows.Forms.Panel();
        this._passwordTextBox = new RalleZa.Configuration.SecureTextBox();
        this._percentageFreeDiskSpaceCheckBox = new System.Windows.Forms.CheckBox();
        this._percentageFreePanel = new System.Windows.Forms.Panel();
        this._poolStopPanel = new System.Windows.Forms.Panel();
        this._removeSNMPNotificationButton = new System.Windows.Forms.Button();
        this._removeServicesButton = new System.Windows.Forms.Button();
        this._runAdLockCheck = new System.Windows.Forms.CheckBox();
        this._scomSettingsPanel = new System.Windows.Forms.Panel();
        this._sendSNMPNotificationsCheckBox = new System.Windows.Forms.CheckBox();
        this._sendTestDataButton = new System.Windows.Forms.Button();
        this._serverTextBox = new System.Windows.Forms.TextBox();
        this._servicesDescriptionTextBox = new System.Windows.Forms.TextBox();
        this._siteStopPanel = new System.Windows.Forms.Panel();
        this._snmpBottomPanel = new System.Windows.Forms.Panel();
        this._temperatureCheckBox = new System.Windows.Forms.CheckBox();
        this._updateServicesButton = new System.Windows.Forms.Button();
        this._usingWindowsAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
        this._v1Panel = new System.Windows.Forms.Panel();
        this._warningCPUPanel = new System.Windows.Forms.Panel();
        this._warningOnReplicationCheckBox = new System.Windows.Forms.CheckBox();
        this._windowsServerBackupSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this._wsbCheckRequirementsButton = new System.Windows.Forms.Button();
        this.addQueryFilterButton = new System.Windows.Forms.Button();
        this.age = new System.Windows.Forms.ListView();
        this.btnAzureMonitorDelete = new System.Windows.Forms.Button();
        this.btnAzureMonitorEdit = new System.Windows.Forms.Button();
        this.btnConfigureWebUrlDelete = new System.Windows.Forms.Button();
        this.btnConfigureWebUrlEdit = new System.Windows.Forms.Button();
        this.btnDeleteService = new System.Windows.Forms.Button();
        this.btnEditService = new System.Windows.Forms.Button();
        this.btnExchangeMonitoringMailboxEdit = new System.Windows.Forms.Button();
        this.btnExchangeMonitoringMailboxRemove = new System.Windows.Forms.Button();
        this.btnPingDevicesDelete = new System.Windows.Forms.Button();
        this.btnPingDevicesEdit = new System.Windows.Forms.Button();
        this.btnPingDevicesExport = new System.Windows.Forms.Button();
        this.btnPingDevicesImport = new System.Windows.Forms.Button();
        this.btnPingDevicesMoveDown = new System.Windows.Forms.Button();
        this.btnPingDevicesMoveUp = new System.Windows.Forms.Button();
        this.btnProcessMonitoringConditionAdd = new System.Windows.Forms.Button();
        this.btnProcessMonitoringConditionEdit = new System.Windows.Forms.Button();
        this.btnProcessMonitoringConditionRemove = new System.Windows.Forms.Button();
        this.btnWebManual_RemoveCounterCond = new System.Windows.Forms.Button();
        this.buttonAdd = new System.Windows.Forms.Button();
        this.buttonAddAzureSubscription = new System.Windows.Forms.Button();
        this.buttonAddCounterCondition = new System.Windows.Forms.Button();
        this.buttonAddMonitoredMailbox = new System.Windows.Forms.Button();
        this.buttonAddPerformanceCounter = new System.Windows.Forms.Button();
        this.buttonAddPingResponse = new System.Windows.Forms.Button();
        this.buttonAddPlugin = new System.Windows.Forms.Button();
        this.buttonAddPort = new System.Windows.Forms.Button();
        this.buttonAddRule = new System.Windows.Forms.Button();
        this.buttonAddSslCertificate = new System.Windows.Forms.Button();
        this.buttonAddUrl = new System.Windows.Forms.Button();
        this.buttonApply = new System.Windows.Forms.Button();
        this.buttonCreateFileWatch = new System.Windows.Forms.Button();
        this.buttonDeleteRule = new System.Windows.Forms.Button();
        this.buttonDeselectAllCounters = new System.Windows.Forms.Button();
        this.buttonEditCondition = new System.Windows.Forms.Button();
        this.buttonEditRule = new System.Windows.Forms.Button();
        this.buttonEraSetup = new System.Windows.Forms.Button();
        this.buttonEraTest = new System.Windows.Forms.Button();
        this.buttonEraTestLink = new System.Windows.Forms.Button();
        this.buttonExportCounterConditions = new System.Windows.Forms.Button();
        this.buttonExportEventLogFilters = new System.Windows.Forms.Button();
        this.buttonExportMailboxes = new System.Windows.Forms.Button();
        this.buttonExportRules = new System.Windows.Forms.Button();
        this.buttonExportSqlQueries = new System.Windows.Forms.Button();
        this.buttonHardwareRefresh = new System.Windows.Forms.Button();
        this.buttonImportCounterConditions = new System.Windows.Forms.Button();
        this.buttonImportEventLogFilters = new System.Windows.Forms.Button();
        this.buttonImportMailboxes = new System.Windows.Forms.Button();
        this.buttonImportRules = new System.Windows.Forms.Button();
        this.buttonImportSqlQueries = new System.Windows.Forms.Button();
        this.buttonManageSNMPAgents = new System.Windows.Forms.Button();
        this.buttonMoveSqlQueryDown = new System.Windows.Forms.Button();
        this.buttonMoveSqlQueryUp = new System.Windows.Forms.Button();
        this.buttonObtainCollectorId = new System.Windows.Forms.Button();
        this.buttonRefresh = new System.Windows.Forms.Button();
        this.buttonRemove = new System.Windows.Forms.Button();
        this.buttonRemoveCounterNode = new System.Windows.Forms.Button();
        this.buttonResetDebugLog = new System.Windows.Forms.Button();
        this.buttonSelectAllCounters = new System.Windows.Forms.Button();
        this.buttonSendTestEmail = new System.Windows.Forms.Button();
        this.buttonStorageCraftSetup = new System.Windows.Forms.Button();
        this.buttonTestAmazonConnection = new System.Windows.Forms.Button();
        this.buttonTestExchangeConnection = new System.Windows.Forms.Button();
        this.buttonTestSCOMConnection = new System.Windows.Forms.Button();
        this.buttonTestSqlConnection = new System.Windows.Forms.Button();
        this.buttonTestVMwareConnection = new System.Windows.Forms.Button();
        this.buttonTestXenServerConnection = new System.Windows.Forms.Button();
        this.buttonToggleMaintenance = new System.Windows.Forms.Button();
        this.buttonWsusSetup = new System.Windows.Forms.Button();
        this.cbPrioritySendNotificationOnWindowsUpdates = new System.Windows.Forms.ComboBox();
        this.chbEnableWebCam = new System.Windows.Forms.CheckBox();
        this.chbKeepPerformanceCountersHistory = new System.Windows.Forms.CheckBox();
        this.chbSendFileWatchNotifications = new System.Windows.Forms.CheckBox();
        this.checkBoxAdvancedPingOptions = new System.Windows.Forms.CheckBox();
        this.checkBoxAmazon = new System.Windows.Forms.CheckBox();
        this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
        this.checkBoxAzure = new System.Windows.Forms.CheckBox();
        this.checkBoxDisableHardDiskMonitoring = new System.Windows.Forms.CheckBox();
        this.checkBoxEmailFilesEnabled = new System.Windows.Forms.CheckBox();
        this.checkBoxEmailUseSSL = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableHibernate = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableLiveScreen = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableLock = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableLogin = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableLogoff = new System.Windows.Forms.CheckBox();
        this.checkBoxEnablePagerDuty = new System.Windows.Forms.CheckBox();
        this.checkBoxEnablePowerOff = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableRestart = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableShutDown = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSupportRequest = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSuspend = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslog = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogDiskReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogMemoryReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogNetworkReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogPingReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogPingResponseReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogProcessorReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSyslogUsersReport = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableSystemTrayIcon = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableUserChat = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableZendesk = new System.Windows.Forms.CheckBox();
        this.checkBoxFileBrowsingEnabled = new System.Windows.Forms.CheckBox();
        this.checkBoxFileBrowsingIncludeHiddenFiles = new System.Windows.Forms.CheckBox();
        this.checkBoxFileBrowsingIncludeHiddenFolders = new System.Windows.Forms.CheckBox();
        this.checkBoxFileDeleteEnabled = new System.Windows.Forms.CheckBox();
        this.checkBoxFilePreviewEnabled = new System.Windows.Forms.CheckBox();
        this.checkBoxForceHibernate = new System.Windows.Forms.CheckBox();
        this.checkBoxForceLogoff = new System.Windows.Forms.CheckBox();
        this.checkBoxForcePowerOff = new System.Windows.Forms.CheckBox();
        this.checkBoxForceRestart = new System.Windows.Forms.CheckBox();
        this.checkBoxForceShutDown = new System.Windows.Forms.CheckBox();
        this.checkBoxForceSuspend = new System.Windows.Forms.CheckBox();
        this.checkBoxGeneralOptions = new System.Windows.Forms.CheckBox();
        this.checkBoxHardDriveLimit = new System.Windows.Forms.CheckBox();
        this.checkBoxHardwareHistory = new System.Windows.Forms.CheckBox();
        this.checkBoxHideWindow = new System.Windows.Forms.CheckBox();
        this.checkBoxMonitorIis = new System.Windows.Forms.CheckBox();
        this.checkBoxMonitorPing = new System.Windows.Forms.CheckBox();
        this.checkBoxNetworkLimit = new System.Windows.Forms.CheckBox();
        this.checkBoxNotifyPoolStop = new System.Windows.Forms.CheckBox();
        this.checkBoxNotifySiteStop = new System.Windows.Forms.CheckBox();
        this.checkBoxPagerDutyCriticalNotifications = new System.Windows.Forms.CheckBox();
        this.checkBoxPagerDutyElevatedNotifications = new System.Windows.Forms.CheckBox();
        this.checkBoxPagerDutyLowNotifications = new System.Windows.Forms.CheckBox();
        this.checkBoxPagerDutyNormalNotifications = new System.Windows.Forms.CheckBox();
        this.checkBoxPluginDebugLog = new System.Windows.Forms.CheckBox();
        this.checkBoxPowerShellUserImpersonation = new System.Windows.Forms.CheckBox();
        this.checkBoxRemoteControlAllowDisable = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnAntivirusDisabled = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnAntivirusOutOfDate = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnApplicationInstall = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnApplicationUninstall = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnBelowCPUUsage = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnCPUUsage = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnDevicesPingResponses = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnEventLogFilters = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnFirewallDisabled = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnLowBattery = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnLowHDDSpace = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnLowMemory = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnPortNotAccessible = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnRebootRequired = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnSMARTWarning = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnSSLCertificateExpiration = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnShutDown = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnStartUp = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnSuspend = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnUSBDeviceInsert = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnUSBDeviceRemove = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnUnauthorizedHardware = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnUserLogin = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnUserLogout = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnWakeUp = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnWebSiteNotAvailable = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationOnWindowsUpdates = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationWhenIPChanged = new System.Windows.Forms.CheckBox();
        this.checkBoxSendNotificationWhenOffline = new System.Windows.Forms.CheckBox();
        this.checkBoxServiceLimit = new System.Windows.Forms.CheckBox();
        this.checkBoxServices = new System.Windows.Forms.CheckBox();
        this.checkBoxSyslogReportUseCustomServer = new System.Windows.Forms.CheckBox();
        this.checkBoxVMwareVirtualCenter = new System.Windows.Forms.CheckBox();
        this.checkBoxWakeOnWANOverInternet = new System.Windows.Forms.CheckBox();
        this.checkBoxWebsiteBanner = new System.Windows.Forms.CheckBox();
        this.checkBoxXenServer = new System.Windows.Forms.CheckBox();
        this.checkBoxZendeskCreateCriticalTickets = new System.Windows.Forms.CheckBox();
        this.checkBoxZendeskCreateElevatedTickets = new System.Windows.Forms.CheckBox();
        this.checkBoxZendeskCreateLowTickets = new System.Windows.Forms.CheckBox();
        this.checkBoxZendeskCreateNormalTickets = new System.Windows.Forms.CheckBox();
        this.checkBoxZipEmailedFile = new System.Windows.Forms.CheckBox();
        this.chkExchangeMonitorMailboxes = new System.Windows.Forms.CheckBox();
        this.chkExchangeWarnMailboxDismounted = new System.Windows.Forms.CheckBox();
        this.chkExchangeWarnMailboxMounted = new System.Windows.Forms.CheckBox();
        this.chkExchangeWarnMailboxQueueHigh = new System.Windows.Forms.CheckBox();
        this.chkbxCounterConditions = new System.Windows.Forms.CheckBox();
        this.chkbxExchangeMonitor = new System.Windows.Forms.CheckBox();
        this.comboBoxWindowsUpdates = new System.Windows.Forms.ComboBox();
        this.configurePluginButton = new System.Windows.Forms.Button();
        this.counterConditionList = new System.Windows.Forms.ListView();
        this.dateTimePickerMaintenanceSchedule = new MaintenanceSchedulePicker();
        this.editPluginButton = new System.Windows.Forms.Button();
        this.editProcessButton = new System.Windows.Forms.Button();
        this.editQueryFilterButton = new System.Windows.Forms.Button();
        this.eraDomainTextBox = new System.Windows.Forms.TextBox();
        this.eraFailedNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.eraFailedPriority = new PriorityComboBox();
        this.eraGroupBox = new System.Windows.Forms.GroupBox();
        this.eraMonitorCheckBox = new System.Windows.Forms.CheckBox();
        this.eraPasswordTextBox = new RalleZa.Configuration.SecureTextBox();
        this.eraPortInput = new System.Windows.Forms.NumericUpDown();
        this.eraServerTextBox = new System.Windows.Forms.TextBox();
        this.eraSuccessNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.eraSuccessPriority = new PriorityComboBox();
        this.eraThreatNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.eraThreatPriority = new PriorityComboBox();
        this.eraUsernameTextBox = new System.Windows.Forms.TextBox();
        this.eraWindowsAuthCheckBox = new System.Windows.Forms.CheckBox();
        this.exportDialog = new System.Windows.Forms.SaveFileDialog();
        this.groupAmazonAccessKeys = new System.Windows.Forms.GroupBox();
        this.groupBoxAzureAppSettings = new System.Windows.Forms.GroupBox();
        this.groupBoxDescription = new System.Windows.Forms.GroupBox();
        this.groupBoxPingDevicesOptions = new System.Windows.Forms.GroupBox();
        this.groupBoxServices = new System.Windows.Forms.GroupBox();
        this.groupBoxWebsiteBanner = new System.Windows.Forms.GroupBox();
        this.groupBoxXenServerSettings = new System.Windows.Forms.GroupBox();
        this.groupNameTextBox = new System.Windows.Forms.GroupBox();
        this.groupVMwareESXiHosts = new System.Windows.Forms.GroupBox();
        this.groupVMwareSendVirtualCenterEmails = new System.Windows.Forms.GroupBox();
        this.groupVMwareVirtualMachineStatus = new System.Windows.Forms.GroupBox();
        this.hardDriveLimitSelector = new System.Windows.Forms.ComboBox();
        this.hardDriveLimitTextBox1 = new System.Windows.Forms.TextBox();
        this.hardDriveLimitTextBox2 = new System.Windows.Forms.TextBox();
        this.highDatabaseSizeInput = new System.Windows.Forms.NumericUpDown();
        this.highDatabaseSizePriority = new PriorityComboBox();
        this.importDialog = new System.Windows.Forms.OpenFileDialog();
        this.labelCopyright = new System.Windows.Forms.Label();
        this.labelCopyrightSecondary = new System.Windows.Forms.Label();
        this.labelDescription = new System.Windows.Forms.Label();
        this.labelHeading = new System.Windows.Forms.Label();
        this.labelIisVersion = new System.Windows.Forms.Label();
        this.labelNote = new System.Windows.Forms.Label();
        this.labelPasswordHint = new System.Windows.Forms.Label();
        this.labelRetry = new System.Windows.Forms.Label();
        this.labelServerText = new System.Windows.Forms.Label();
        this.labelServerTitle = new System.Windows.Forms.Label();
        this.labelServiceCount = new System.Windows.Forms.Label();
        this.labelStatusText = new System.Windows.Forms.Label();
        this.labelTaskCount = new System.Windows.Forms.Label();
        this.labelTimeout = new System.Windows.Forms.Label();
        this.labelTokenHint = new System.Windows.Forms.Label();
        this.labelUsernameHint = new System.Windows.Forms.Label();
        this.labelVersion = new System.Windows.Forms.Label();
        this.labelWarning = new System.Windows.Forms.Label();
        this.lblExchange_AdminPassword = new System.Windows.Forms.Label();
        this.lblExchange_AdminUsername = new System.Windows.Forms.Label();
        this.lblExchange_ServerText = new System.Windows.Forms.Label();
        this.lblMonitoredMailboxes = new System.Windows.Forms.Label();
        this.lblWarnExchangeMailboxQueueHigh = new System.Windows.Forms.Label();
        this.lblWebManual_PerfConditions = new System.Windows.Forms.Label();
        this.lblWebManual_PerfCounters = new System.Windows.Forms.Label();
        this.linkDocumentationLink = new System.Windows.Forms.LinkLabel();
        this.linkExportConfiguration = new System.Windows.Forms.LinkLabel();
        this.linkHelpLink = new System.Windows.Forms.LinkLabel();
        this.linkImportConfiguration = new System.Windows.Forms.LinkLabel();
        this.linkLegacyConfig = new System.Windows.Forms.LinkLabel();
        this.linkLegacyLogs = new System.Windows.Forms.LinkLabel();
        this.linkLegacySetup = new System.Windows.Forms.LinkLabel();
        this.linkObtainKeyLink = new System.Windows.Forms.LinkLabel();
        this.linkSupportEmail = new System.Windows.Forms.LinkLabel();
        this.linkUpdateAccessIdLink = new System.Windows.Forms.LinkLabel();
        this.linkWebsite = new System.Windows.Forms.LinkLabel();
        this.listViewAccounts = new System.Windows.Forms.ListView();
        this.listViewAppPools = new System.Windows.Forms.ListView();
        this.listViewCertificates = new System.Windows.Forms.ListView();
        this.listViewDisks = new System.Windows.Forms.ListView();
        this.listViewHardware = new System.Windows.Forms.ListView();
        this.listViewMain = new System.Windows.Forms.ListView();
        this.listViewNetwork = new System.Windows.Forms.ListView();
        this.listViewPerformance = new System.Windows.Forms.ListView();
        this.listViewPorts = new System.Windows.Forms.ListView();
        this.listViewPrinters = new System.Windows.Forms.ListView();
        this.listViewProcesses = new System.Windows.Forms.ListView();
        this.listViewScheduledTasks = new System.Windows.Forms.ListView();
        this.listViewSecurity = new System.Windows.Forms.ListView();
        this.listViewServices = new System.Windows.Forms.ListView();
        this.listViewSoftware = new System.Windows.Forms.ListView();
        this.listViewUpdates = new System.Windows.Forms.ListView();
        this.listViewUsers = new System.Windows.Forms.ListView();
        this.listViewWebSites = new System.Windows.Forms.ListView();
        this.loginProviderFailedNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.loginProviderFailedPriority = new PriorityComboBox();
        this.loginProviderMonitorCheckBox = new System.Windows.Forms.CheckBox();
        this.loginProviderPriority = new PriorityComboBox();
        this.loginProviderSuccessNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.loginProviderSuccessPriority = new PriorityComboBox();
        this.longQueryTimeInput = new System.Windows.Forms.NumericUpDown();
        this.longQueryTimePriority = new PriorityComboBox();
        this.lvMailboxes = new System.Windows.Forms.ListView();
        this.monitorSqlServer = new System.Windows.Forms.CheckBox();
        this.monitorVMware = new System.Windows.Forms.CheckBox();
        this.movePluginDownButton = new System.Windows.Forms.Button();
        this.movePluginUpButton = new System.Windows.Forms.Button();
        this.ndEmailAlert_SMTPPort = new System.Windows.Forms.NumericUpDown();
        this.networkLimitSelector = new System.Windows.Forms.ComboBox();
        this.networkLimitTextBox1 = new System.Windows.Forms.TextBox();
        this.networkLimitTextBox2 = new System.Windows.Forms.TextBox();
        this.notifyHighDatabaseSize = new System.Windows.Forms.CheckBox();
        this.notifyLongQueryTime = new System.Windows.Forms.CheckBox();
        this.notifyOnMatch = new System.Windows.Forms.CheckBox();
        this.notifyOnRecovery = new System.Windows.Forms.CheckBox();
        this.notifyQueryFilter = new System.Windows.Forms.CheckBox();
        this.nudExchangeMailboxQueueHigh = new System.Windows.Forms.NumericUpDown();
        this.numXenServerPort = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownBelowCPUUsagePercentage = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownBelowCPUUsageTimeInterval = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownCPUUsagePercentage = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownCPUUsageTimeInterval = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownEmailServerPort = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownEventsPerPage = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownLowMemoryPercentage = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownLowMemoryTimeInterval = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownNotificationOnSSLCertificateExpirationDays = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownNotificationOnServiceStopMinutes = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownNotificationOnWebSiteNotAvailableMinutes = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownPortInterval = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownProxyPort = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownSyslogPort = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownSyslogReportCustomServerPort = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownSyslogReportIntervalMinutes = new System.Windows.Forms.NumericUpDown();
        this.numericUpDownWakeOnWANOverInternetPort = new System.Windows.Forms.NumericUpDown();
        this.openFileDialogSettings = new System.Windows.Forms.OpenFileDialog();
        this.pictureBoxLegacyOne = new System.Windows.Forms.PictureBox();
        this.pictureBoxLegacyThree = new System.Windows.Forms.PictureBox();
        this.pictureBoxLegacyTwo = new System.Windows.Forms.PictureBox();
        this.pingAdvancedControl1 = new System.Windows.Forms.Panel();
        this.pingAdvancedControl2 = new System.Windows.Forms.Panel();
        this.pingAdvancedControl3 = new System.Windows.Forms.Panel();
        this.pingAdvancedControl4 = new System.Windows.Forms.Panel();
        this.pluginList = new System.Windows.Forms.ListView();
        this.pnlExchangeOptions = new System.Windows.Forms.Panel();
        this.priorityComboBoxNotificationOnWindowsUpdates = new System.Windows.Forms.ComboBox();
        this.priorityControlNotificationOnADUserLocked = new PriorityComboBox();
        this.priorityControlNotificationOnAntivirusDisabled = new PriorityComboBox();
        this.priorityControlNotificationOnAntivirusOutOfDate = new PriorityComboBox();
        this.priorityControlNotificationOnApplicationInstall = new PriorityComboBox();
        this.priorityControlNotificationOnApplicationUninstall = new PriorityComboBox();
        this.priorityControlNotificationOnBelowCPUUsage = new PriorityComboBox();
        this.priorityControlNotificationOnCPUUsage = new PriorityComboBox();
        this.priorityControlNotificationOnExchangeDatabaseDismounted = new PriorityComboBox();
        this.priorityControlNotificationOnExchangeDatabaseMounted = new PriorityComboBox();
        this.priorityControlNotificationOnExchangeHighQueueSize = new PriorityComboBox();
        this.priorityControlNotificationOnFirewallDisabled = new PriorityComboBox();
        this.priorityControlNotificationOnHyperVReplicationCritical = new PriorityComboBox();
        this.priorityControlNotificationOnHyperVReplicationWarning = new PriorityComboBox();
        this.priorityControlNotificationOnIISAppPoolStop = new PriorityComboBox();
        this.priorityControlNotificationOnIISWebSiteStop = new PriorityComboBox();
        this.priorityControlNotificationOnLowBattery = new PriorityComboBox();
        this.priorityControlNotificationOnLowMemory = new PriorityComboBox();
        this.priorityControlNotificationOnPortNotAccessible = new PriorityComboBox();
        this.priorityControlNotificationOnRebootRequired = new PriorityComboBox();
        this.priorityControlNotificationOnSMARTWarning = new PriorityComboBox();
        this.priorityControlNotificationOnSSLCertificateExpiration = new PriorityComboBox();
        this.priorityControlNotificationOnServiceStop = new PriorityComboBox();
        this.priorityControlNotificationOnShutDown = new PriorityComboBox();
        this.priorityControlNotificationOnStartUp = new PriorityComboBox();
        this.priorityControlNotificationOnSuspend = new PriorityComboBox();
        this.priorityControlNotificationOnUSBDeviceInsert = new PriorityComboBox();
        this.priorityControlNotificationOnUSBDeviceRemove = new PriorityComboBox();
        this.priorityControlNotificationOnUserLogin = new PriorityComboBox();
        this.priorityControlNotificationOnUserLogout = new PriorityComboBox();
        this.priorityControlNotificationOnWakeUp = new PriorityComboBox();
        this.priorityControlNotificationOnWebSiteNotAvailable = new PriorityComboBox();
        this.queryFilterList = new System.Windows.Forms.ListView();
        this.radioButtonCustomProxy = new System.Windows.Forms.RadioButton();
        this.radioButtonErrorReportingDisabled = new System.Windows.Forms.RadioButton();
        this.radioButtonErrorReportingEnabled = new System.Windows.Forms.RadioButton();
        this.radioButtonImperial = new System.Windows.Forms.RadioButton();
        this.radioButtonMetric = new System.Windows.Forms.RadioButton();
        this.radioButtonNoProxy = new System.Windows.Forms.RadioButton();
        this.radioButtonOptimizeCPU = new System.Windows.Forms.RadioButton();
        this.radioButtonOptimizeMemory = new System.Windows.Forms.RadioButton();
        this.radioButtonZendeskUseAPIToken = new System.Windows.Forms.RadioButton();
        this.radioButtonZendeskUsePassword = new System.Windows.Forms.RadioButton();
        this.rbWebPageManual = new System.Windows.Forms.CheckBox();
        this.rbtnManualSourceWebBrowser = new System.Windows.Forms.RadioButton();
        this.rbutAlertsSMS_SMTPServer = new System.Windows.Forms.RadioButton();
        this.rbutAlertsWebPageNotAuthenticated_Authenticated = new System.Windows.Forms.RadioButton();
        this.rbutEmailAlert_NoSSL = new System.Windows.Forms.RadioButton();
        this.rbutEmailAlert_SSL = new System.Windows.Forms.RadioButton();
        this.rbutExchangeOnline = new System.Windows.Forms.RadioButton();
        this.rbutExchange_Manual2007_2010 = new System.Windows.Forms.RadioButton();
        this.rbutExchange_Manual2013 = new System.Windows.Forms.RadioButton();
        this.remoteControlGroupBox = new System.Windows.Forms.GroupBox();
        this.remoteControlOptionCheckBox = new System.Windows.Forms.CheckBox();
        this.remoteControlOptionOneRadio = new System.Windows.Forms.RadioButton();
        this.remoteControlOptionTwoRadio = new System.Windows.Forms.RadioButton();
        this.remoteControlResetCheckBox = new System.Windows.Forms.CheckBox();
        this.removeProcessButton = new System.Windows.Forms.Button();
        this.removeQueryFilterButton = new System.Windows.Forms.Button();
        this.rulesControl = new RulesControl();
        this.secureTextBoxEmailPassword = new RalleZa.Configuration.SecureTextBox();
        this.secureTextBoxPowerShellUserImpersonationPassword = new RalleZa.Configuration.SecureTextBox();
        this.secureTextBoxProxyPassword = new RalleZa.Configuration.SecureTextBox();
        this.secureTextBoxZendeskPassword = new RalleZa.Configuration.SecureTextBox();
        this.sendProcessNotifications = new System.Windows.Forms.CheckBox();
        this.serviceLimitSelector = new System.Windows.Forms.ComboBox();
        this.serviceLimitTextBox = new System.Windows.Forms.TextBox();
        this.showPluginInfoButton = new System.Windows.Forms.Button();
        this.sqlDefaultInstanceOption = new System.Windows.Forms.RadioButton();
        this.sqlInstanceNameBox = new System.Windows.Forms.TextBox();
        this.sqlNamedInstanceOption = new System.Windows.Forms.RadioButton();
        this.sqlPasswordBox = new RalleZa.Configuration.SecureTextBox();
        this.sqlServerGroup = new System.Windows.Forms.GroupBox();
        this.sqlServerNameBox = new System.Windows.Forms.TextBox();
        this.sqlShowSystemDatabases = new System.Windows.Forms.CheckBox();
        this.sqlUsernameBox = new System.Windows.Forms.TextBox();
        this.sqlWindowsAuthentication = new System.Windows.Forms.CheckBox();
        this.storageCraftFailedBackupPriority = new PriorityComboBox();
        this.storageCraftFailedBackupsCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftFailedNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftFailedNotifyPriority = new PriorityComboBox();
        this.storageCraftLicenseCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftLicenseDaysInput = new System.Windows.Forms.NumericUpDown();
        this.storageCraftLicensePriority = new PriorityComboBox();
        this.storageCraftMonitorCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftSuccessBackupPriority = new PriorityComboBox();
        this.storageCraftSuccessBackupsCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftSuccessNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.storageCraftSuccessNotifyPriority = new PriorityComboBox();
        this.tboxAlertsSMS_SMTPServer = new System.Windows.Forms.TextBox();
        this.tboxAlertsWebPageNotAuthenticated_Password = new System.Windows.Forms.TextBox();
        this.tboxAlertsWebPageNotAuthenticated_Username = new System.Windows.Forms.TextBox();
        this.tboxEmailAlert_From = new System.Windows.Forms.TextBox();
        this.tboxEmailAlert_FromAddress = new System.Windows.Forms.TextBox();
        this.tboxEmailAlert_Password = new RalleZa.Configuration.SecureTextBox();
        this.tboxEmailAlert_SMTPPort = new System.Windows.Forms.TextBox();
        this.tboxEmailAlert_SMTPServer = new System.Windows.Forms.TextBox();
        this.tboxEmailAlert_Username = new System.Windows.Forms.TextBox();
        this.textBoxAmazonAccessKeyID = new System.Windows.Forms.TextBox();
        this.textBoxAmazonSecretAccessKey = new RalleZa.Configuration.SecureTextBox();
        this.textBoxComputerName = new System.Windows.Forms.TextBox();
        this.textBoxDescription = new System.Windows.Forms.TextBox();
        this.textBoxEmailFrom = new System.Windows.Forms.TextBox();
        this.textBoxEmailServerAddress = new System.Windows.Forms.TextBox();
        this.textBoxEmailUsername = new System.Windows.Forms.TextBox();
        this.textBoxHostName = new System.Windows.Forms.TextBox();
        this.textBoxPagerDutyIncidentKey = new System.Windows.Forms.TextBox();
        this.textBoxPingServer = new System.Windows.Forms.TextBox();
        this.textBoxPowerShellUserImpersonationDomain = new System.Windows.Forms.TextBox();
        this.textBoxPowerShellUserImpersonationUsername = new System.Windows.Forms.TextBox();
        this.textBoxProxyServer = new System.Windows.Forms.TextBox();
        this.textBoxProxyUsername = new System.Windows.Forms.TextBox();
        this.textBoxServices = new System.Windows.Forms.TextBox();
        this.textBoxSyslogReportCustomServer = new System.Windows.Forms.TextBox();
        this.textBoxSyslogServer = new System.Windows.Forms.TextBox();
        this.textBoxVMwarePassword = new RalleZa.Configuration.SecureTextBox();
        this.textBoxVMwareUsername = new System.Windows.Forms.TextBox();
        this.textBoxWebsiteBanner = new System.Windows.Forms.TextBox();
        this.textBoxZendeskEmail = new System.Windows.Forms.TextBox();
        this.textBoxZendeskName = new System.Windows.Forms.TextBox();
        this.textBoxZendeskSubdomain = new System.Windows.Forms.TextBox();
        this.textBoxZendeskUsername = new System.Windows.Forms.TextBox();
        this.treeViewComponents = new System.Windows.Forms.TreeView();
        this.tvwWebManual_Counters = new System.Windows.Forms.TreeView();
        this.txtExchange_AdminPassword = new RalleZa.Configuration.SecureTextBox();
        this.txtExchange_AdminUsername = new System.Windows.Forms.TextBox();
        this.txtExchange_ServerName = new System.Windows.Forms.TextBox();
        this.txtWebPageManual_Source = new System.Windows.Forms.TextBox();
        this.txtXenServerUsername = new System.Windows.Forms.TextBox();
        this.txtXenserverName = new System.Windows.Forms.TextBox();
        this.useDefaultProxyRadio = new System.Windows.Forms.RadioButton();
        this.vmwareGroup = new System.Windows.Forms.GroupBox();
        this.wsusDownstreamCheckBox = new System.Windows.Forms.CheckBox();
        this.wsusGroupBox = new System.Windows.Forms.GroupBox();
        this.wsusMonitorCheckBox = new System.Windows.Forms.CheckBox();
        this.wsusNotifyCheckBox = new System.Windows.Forms.CheckBox();
        this.wsusSyncPriority = new PriorityComboBox();
        this.xenServerPasswordTextBox = new RalleZa.Configuration.SecureTextBox();
        this.SuspendLayout();
        this.CheckBox_EnableLiveViewForVMware.Name = "CheckBox_EnableLiveViewForVMware";
        this.CheckBox_EnableLiveViewForVMware.AutoSize = true;
        this.CheckBox_EnableLiveViewForVMware.Text = "Check Box Enable Live View For V Mware";
        this.GroupBox_AdvancedAccountSettings.Name = "GroupBox_AdvancedAccountSettings";
        this.GroupBox_AdvancedAccountSettings.Text = "Group Box Advanced Account Settings";
        this.GroupBox_AdvancedAccountSettings.Size = new System.Drawing.Size(720, 24);
        this.PageHostTextBox.Name = "PageHostTextBox";
        this.PageHostTextBox.Width = 320;
        this.RadioButton_UseCustomServerForMonitorInstall.Name = "RadioButton_UseCustomServerForMonitorInstall";
        this.RadioButton_UseCustomServerForMonitorInstall.AutoSize = true;
        this.RadioButton_UseCustomServerForMonitorInstall.Text = "Radio Button Use Custom Server For Monitor Install";
        this.TextBox_VMwareServer.Name = "TextBox_VMwareServer";
        this.TextBox_VMwareServer.Width = 320;
        this.TextBox_VMwareServerLogin.Name = "TextBox_VMwareServerLogin";
        this.TextBox_VMwareServerLogin.Width = 320;
        this.TextBox_VMwareServerPassword.Name = "TextBox_VMwareServerPassword";
        this.TextBox_VMwareServerPassword.Width = 320;
        this._activeProcessMonitoringPanel.Name = "_activeProcessMonitoringPanel";
        this._activeProcessMonitoringPanel.Size = new System.Drawing.Size(720, 4);
        this._activeProcessesCheckBox.Name = "_activeProcessesCheckBox";
        this._activeProcessesCheckBox.AutoSize = true;
        this._activeProcessesCheckBox.Text = "Active Processes Check Box";
        this._addSNMPNotificationButton.Name = "_addSNMPNotificationButton";
        this._addSNMPNotificationButton.AutoSize = true;
        this._addSNMPNotificationButton.Text = "Add SNMP Notification Button";
        this._alwaysCheckDriveSizePanel.Name = "_alwaysCheckDriveSizePanel";
        this._alwaysCheckDriveSizePanel.Size = new System.Drawing.Size(720, 4);
        this._alwaysCheckMinimumDriveSizeCheckBox.Name = "_alwaysCheckMinimumDriveSizeCheckBox";
        this._alwaysCheckMinimumDriveSizeCheckBox.AutoSize = true;
        this._alwaysCheckMinimumDriveSizeCheckBox.Text = "Always Check Minimum Drive Size Check Box";
        this._btnEvLogRemove.Name = "_btnEvLogRemove";
        this._btnEvLogRemove.AutoSize = true;
        this._btnEvLogRemove.Text = "Ev Log Remove";
        this._btnEventFilterEdit.Name = "_btnEventFilterEdit";
        this._btnEventFilterEdit.AutoSize = true;
        this._btnEventFilterEdit.Text = "Event Filter Edit";
        this._btnHardConfig.Name = "_btnHardConfig";
        this._btnHardConfig.AutoSize = true;
        this._btnHardConfig.Text = "Hard Config";
        this._buttonAddLimit.Name = "_buttonAddLimit";
        this._buttonAddLimit.AutoSize = true;
        this._buttonAddLimit.Text = "Add Limit";
        this._buttonEditLimit.Name = "_buttonEditLimit";
        this._buttonEditLimit.AutoSize = true;
        this._buttonEditLimit.Text = "Edit Limit";
        this._buttonEditPort.Name = "_buttonEditPort";
        this._buttonEditPort.AutoSize = true;
        this._buttonEditPort.Text = "Edit Port";
        this._buttonEventLogDetails.Name = "_buttonEventLogDetails";
        this._buttonEventLogDetails.AutoSize = true;
        this._buttonEventLogDetails.Text = "Event Log Details";
        this._buttonHardAdd.Name = "_buttonHardAdd";
        this._buttonHardAdd.AutoSize = true;
        this._buttonHardAdd.Text = "Hard Add";
        this._buttonHardDelete.Name = "_buttonHardDelete";
        this._buttonHardDelete.AutoSize = true;
        this._buttonHardDelete.Text = "Hard Delete";
        this._buttonPortMoveDown.Name = "_buttonPortMoveDown";
        this._buttonPortMoveDown.AutoSize = true;
        this._buttonPortMoveDown.Text = "Port Move Down";
        this._buttonPortMoveUp.Name = "_buttonPortMoveUp";
        this._buttonPortMoveUp.AutoSize = true;
        this._buttonPortMoveUp.Text = "Port Move Up";
        this._buttonRemoveLimit.Name = "_buttonRemoveLimit";
        this._buttonRemoveLimit.AutoSize = true;
        this._buttonRemoveLimit.Text = "Remove Limit";
        this._buttonRemovePort.Name = "_buttonRemovePort";
        this._buttonRemovePort.AutoSize = true;
        this._buttonRemovePort.Text = "Remove Port";
        this._checkMonitorIISServices.Name = "_checkMonitorIISServices";
        this._checkMonitorIISServices.AutoSize = true;
        this._checkMonitorIISServices.Text = "Check Monitor IIS Services";
        this._checkboxFullAccessMode.Name = "_checkboxFullAccessMode";
        this._checkboxFullAccessMode.AutoSize = true;
        this._checkboxFullAccessMode.Text = "Full Access Mode";
        this._chkBoxRequireChangePwd.Name = "_chkBoxRequireChangePwd";
        this._chkBoxRequireChangePwd.AutoSize = true;
        this._chkBoxRequireChangePwd.Text = "Require Change Pwd";
        this._cpuCriticalCheckBox.Name = "_cpuCriticalCheckBox";
        this._cpuCriticalCheckBox.AutoSize = true;
        this._cpuCriticalCheckBox.Text = "Cpu Critical Check Box";
        this._cpuFreePanel.Name = "_cpuFreePanel";
        this._cpuFreePanel.Size = new System.Drawing.Size(720, 4);
        this._cpuWarningCheckBox.Name = "_cpuWarningCheckBox";
        this._cpuWarningCheckBox.AutoSize = true;
        this._cpuWarningCheckBox.Text = "Cpu Warning Check Box";
        this._criticalCPUPanel.Name = "_criticalCPUPanel";
        this._criticalCPUPanel.Size = new System.Drawing.Size(720, 4);
        this._criticalMinutesUpDown.Name = "_criticalMinutesUpDown";
        this._criticalMinutesUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this._criticalMinutesUpDown.Width = 120;
        this._criticalOnReplicationCheckBox.Name = "_criticalOnReplicationCheckBox";
        this._criticalOnReplicationCheckBox.AutoSize = true;
        this._criticalOnReplicationCheckBox.Text = "Critical On Replication Check Box";
        this._domainTextBox.Name = "_domainTextBox";
        this._domainTextBox.Width = 320;
        this._driveSizePanel.Name = "_driveSizePanel";
        this._driveSizePanel.Size = new System.Drawing.Size(720, 4);
        this._editSNMPNotificationButton.Name = "_editSNMPNotificationButton";
        this._editSNMPNotificationButton.AutoSize = true;
        this._editSNMPNotificationButton.Text = "Edit SNMP Notification Button";
        this._enableMonitorAD.Name = "_enableMonitorAD";
        this._enableMonitorAD.AutoSize = true;
        this._enableMonitorAD.Text = "Enable Monitor AD";
        this._enableMonitorHardStats.Name = "_enableMonitorHardStats";
        this._enableMonitorHardStats.AutoSize = true;
        this._enableMonitorHardStats.Text = "Enable Monitor Hard Stats";
        this._excludeServicesCheckBox.Name = "_excludeServicesCheckBox";
        this._excludeServicesCheckBox.AutoSize = true;
        this._excludeServicesCheckBox.Text = "Exclude Services Check Box";
        this._explicationInfoLabel.Name = "_explicationInfoLabel";
        this._explicationInfoLabel.AutoSize = true;
        this._explicationInfoLabel.Text = "Explication Info Label";
        this._gridAdLockAtt.Name = "_gridAdLockAtt";
        this._gridAdLockAtt.Size = new System.Drawing.Size(720, 4);
        this._gridForestDomainInfo.Name = "_gridForestDomainInfo";
        this._gridForestDomainInfo.Size = new System.Drawing.Size(720, 4);
        this._hyperVCriticalReplicationStateAlertPanel.Name = "_hyperVCriticalReplicationStateAlertPanel";
        this._hyperVCriticalReplicationStateAlertPanel.Size = new System.Drawing.Size(720, 4);
        this._hyperVWarnReplicationStateAlertPanel.Name = "_hyperVWarnReplicationStateAlertPanel";
        this._hyperVWarnReplicationStateAlertPanel.Size = new System.Drawing.Size(720, 4);
        this._hyperlbAdvancedEditor.Name = "_hyperlbAdvancedEditor";
        this._hyperlbAdvancedEditor.AutoSize = true;
        this._hyperlbAdvancedEditor.Text = "Hyperlb Advanced Editor";
        this._maxCpuUsedPanel.Name = "_maxCpuUsedPanel";
        this._maxCpuUsedPanel.Size = new System.Drawing.Size(720, 4);
        this._maxDiskSpacelPanel.Name = "_maxDiskSpacelPanel";
        this._maxDiskSpacelPanel.Size = new System.Drawing.Size(720, 4);
        this._maxMemoryUsedPanel.Name = "_maxMemoryUsedPanel";
        this._maxMemoryUsedPanel.Size = new System.Drawing.Size(720, 4);
        this._maxProcTimeToRunCriticalPanel.Name = "_maxProcTimeToRunCriticalPanel";
        this._maxProcTimeToRunCriticalPanel.Size = new System.Drawing.Size(720, 4);
        this._maxProcTimeToRunWarningPanel.Name = "_maxProcTimeToRunWarningPanel";
        this._maxProcTimeToRunWarningPanel.Size = new System.Drawing.Size(720, 4);
        this._maximumCPUUsedCheckBox.Name = "_maximumCPUUsedCheckBox";
        this._maximumCPUUsedCheckBox.AutoSize = true;
        this._maximumCPUUsedCheckBox.Text = "Maximum CPU Used Check Box";
        this._maximumDiskSpaceUsedMBCheckBox.Name = "_maximumDiskSpaceUsedMBCheckBox";
        this._maximumDiskSpaceUsedMBCheckBox.AutoSize = true;
        this._maximumDiskSpaceUsedMBCheckBox.Text = "Maximum Disk Space Used MB Check Box";
        this._maximumMemoryUsedMBCheckBox.Name = "_maximumMemoryUsedMBCheckBox";
        this._maximumMemoryUsedMBCheckBox.AutoSize = true;
        this._maximumMemoryUsedMBCheckBox.Text = "Maximum Memory Used MB Check Box";
        this._maximumTimeToRunCriticalCheckBox.Name = "_maximumTimeToRunCriticalCheckBox";
        this._maximumTimeToRunCriticalCheckBox.AutoSize = true;
        this._maximumTimeToRunCriticalCheckBox.Text = "Maximum Time To Run Critical Check Box";
        this._maximumTimeToRunWarningCheckBox.Name = "_maximumTimeToRunWarningCheckBox";
        this._maximumTimeToRunWarningCheckBox.AutoSize = true;
        this._maximumTimeToRunWarningCheckBox.Text = "Maximum Time To Run Warning Check Box";
        this._mbFreeDiskSpaceCheckBox.Name = "_mbFreeDiskSpaceCheckBox";
        this._mbFreeDiskSpaceCheckBox.AutoSize = true;
        this._mbFreeDiskSpaceCheckBox.Text = "Mb Free Disk Space Check Box";
        this._mbFreePanel.Name = "_mbFreePanel";
        this._mbFreePanel.Size = new System.Drawing.Size(720, 4);
        this._memoryFreePanel.Name = "_memoryFreePanel";
        this._memoryFreePanel.Size = new System.Drawing.Size(720, 4);
        this._minDiskPanel.Name = "_minDiskPanel";
        this._minDiskPanel.Size = new System.Drawing.Size(720, 4);
        this._minPagePanel.Name = "_minPagePanel";
        this._minPagePanel.Size = new System.Drawing.Size(720, 4);
        this._minimumCPUAvailableCheckBox.Name = "_minimumCPUAvailableCheckBox";
        this._minimumCPUAvailableCheckBox.AutoSize = true;
        this._minimumCPUAvailableCheckBox.Text = "Minimum CPU Available Check Box";
        this._minimumCPUAvailablePanel.Name = "_minimumCPUAvailablePanel";
        this._minimumCPUAvailablePanel.Size = new System.Drawing.Size(720, 4);
        this._minimumCPUFreeCheckBox.Name = "_minimumCPUFreeCheckBox";
        this._minimumCPUFreeCheckBox.AutoSize = true;
        this._minimumCPUFreeCheckBox.Text = "Minimum CPU Free Check Box";
        this._minimumDiskFreePercentCheckBox.Name = "_minimumDiskFreePercentCheckBox";
        this._minimumDiskFreePercentCheckBox.AutoSize = true;
        this._minimumDiskFreePercentCheckBox.Text = "Minimum Disk Free Percent Check Box";
        this._minimumDiskMBReadsPerSecondCheckBox.Name = "_minimumDiskMBReadsPerSecondCheckBox";
        this._minimumDiskMBReadsPerSecondCheckBox.AutoSize = true;
        this._minimumDiskMBReadsPerSecondCheckBox.Text = "Minimum Disk MB Reads Per Second Check Box";
        this._minimumDriveSizeMBCheckBox.Name = "_minimumDriveSizeMBCheckBox";
        this._minimumDriveSizeMBCheckBox.AutoSize = true;
        this._minimumDriveSizeMBCheckBox.Text = "Minimum Drive Size MB Check Box";
        this._minimumMBReadsPanel.Name = "_minimumMBReadsPanel";
        this._minimumMBReadsPanel.Size = new System.Drawing.Size(720, 4);
        this._minimumMemoryAvailableCheckBox.Name = "_minimumMemoryAvailableCheckBox";
        this._minimumMemoryAvailableCheckBox.AutoSize = true;
        this._minimumMemoryAvailableCheckBox.Text = "Minimum Memory Available Check Box";
        this._minimumMemoryAvailablePanel.Name = "_minimumMemoryAvailablePanel";
        this._minimumMemoryAvailablePanel.Size = new System.Drawing.Size(720, 4);
        this._minimumMemoryFreeCheckBox.Name = "_minimumMemoryFreeCheckBox";
        this._minimumMemoryFreeCheckBox.AutoSize = true;
        this._minimumMemoryFreeCheckBox.Text = "Minimum Memory Free Check Box";
        this._minimumPageFilePagesUsedPerSecondCheckBox.Name = "_minimumPageFilePagesUsedPerSecondCheckBox";
        this._minimumPageFilePagesUsedPerSecondCheckBox.AutoSize = true;
        this._minimumPageFilePagesUsedPerSecondCheckBox.Text = "Minimum Page File Pages Used Per Second Check Box";
        this._monitorHyperVCheckbox.Name = "_monitorHyperVCheckbox";
        this._monitorHyperVCheckbox.AutoSize = true;
        this._monitorHyperVCheckbox.Text = "Monitor Hyper V Checkbox";
        this._monitorIISServices.Name = "_monitorIISServices";
        this._monitorIISServices.AutoSize = true;
        this._monitorIISServices.Text = "Monitor IIS Services";
        this._monitorSCOMCheckBox.Name = "_monitorSCOMCheckBox";
        this._monitorSCOMCheckBox.AutoSize = true;
        this._monitorSCOMCheckBox.Text = "Monitor SCOM Check Box";
        this._monitorSNMPCheckBox.Name = "_monitorSNMPCheckBox";
        this._monitorSNMPCheckBox.AutoSize = true;
        this._monitorSNMPCheckBox.Text = "Monitor SNMP Check Box";
        this._monitorWindowsServerBackupCheckBox.Name = "_monitorWindowsServerBackupCheckBox";
        this._monitorWindowsServerBackupCheckBox.AutoSize = true;
        this._monitorWindowsServerBackupCheckBox.Text = "Monitor Windows Server Backup Check Box";
        this._nameTextBox.Name = "_nameTextBox";
        this._nameTextBox.Width = 320;
        this._notifyWhenServicesChangeCheckBox.Name = "_notifyWhenServicesChangeCheckBox";
        this._notifyWhenServicesChangeCheckBox.AutoSize = true;
        this._notifyWhenServicesChangeCheckBox.Text = "Notify When Services Change Check Box";
        this._outerPanelAlert.Name = "_outerPanelAlert";
        this._outerPanelAlert.Size = new System.Drawing.Size(720, 4);
        this._outerPanelDefault.Name = "_outerPanelDefault";
        this._outerPanelDefault.Size = new System.Drawing.Size(720, 4);
        this._pagesFreeCheckBox.Name = "_pagesFreeCheckBox";
        this._pagesFreeCheckBox.AutoSize = true;
        this._pagesFreeCheckBox.Text = "Pages Free Check Box";
        this._pagesFreePanel.Name = "_pagesFreePanel";
        this._pagesFreePanel.Size = new System.Drawing.Size(720, 4);
        this._passwordTextBox.Name = "_passwordTextBox";
        this._passwordTextBox.Width = 320;
        this._percentageFreeDiskSpaceCheckBox.Name = "_percentageFreeDiskSpaceCheckBox";
        this._percentageFreeDiskSpaceCheckBox.AutoSize = true;
        this._percentageFreeDiskSpaceCheckBox.Text = "Percentage Free Disk Space Check Box";
        this._percentageFreePanel.Name = "_percentageFreePanel";
        this._percentageFreePanel.Size = new System.Drawing.Size(720, 4);
        this._poolStopPanel.Name = "_poolStopPanel";
        this._poolStopPanel.Size = new System.Drawing.Size(720, 4);
        this._removeSNMPNotificationButton.Name = "_removeSNMPNotificationButton";
        this._removeSNMPNotificationButton.AutoSize = true;
        this._removeSNMPNotificationButton.Text = "Remove SNMP Notification Button";
        this._removeServicesButton.Name = "_removeServicesButton";
        this._removeServicesButton.AutoSize = true;
        this._removeServicesButton.Text = "Remove Services Button";
        this._runAdLockCheck.Name = "_runAdLockCheck";
        this._runAdLockCheck.AutoSize = true;
        this._runAdLockCheck.Text = "Run Ad Lock Check";
        this._scomSettingsPanel.Name = "_scomSettingsPanel";
        this._scomSettingsPanel.Size = new System.Drawing.Size(720, 4);
        this._sendSNMPNotificationsCheckBox.Name = "_sendSNMPNotificationsCheckBox";
        this._sendSNMPNotificationsCheckBox.AutoSize = true;
        this._sendSNMPNotificationsCheckBox.Text = "Send SNMP Notifications Check Box";
        this._sendTestDataButton.Name = "_sendTestDataButton";
        this._sendTestDataButton.AutoSize = true;
        this._sendTestDataButton.Text = "Send Test Data Button";
        this._serverTextBox.Name = "_serverTextBox";
        this._serverTextBox.Width = 320;
        this._servicesDescriptionTextBox.Name = "_servicesDescriptionTextBox";
        this._servicesDescriptionTextBox.Width = 320;
        this._siteStopPanel.Name = "_siteStopPanel";
        this._siteStopPanel.Size = new System.Drawing.Size(720, 4);
        this._snmpBottomPanel.Name = "_snmpBottomPanel";
        this._snmpBottomPanel.Size = new System.Drawing.Size(720, 4);
        this._temperatureCheckBox.Name = "_temperatureCheckBox";
        this._temperatureCheckBox.AutoSize = true;
        this._temperatureCheckBox.Text = "Temperature Check Box";
        this._updateServicesButton.Name = "_updateServicesButton";
        this._updateServicesButton.AutoSize = true;
        this._updateServicesButton.Text = "Update Services Button";
        this._usingWindowsAuthenticationCheckBox.Name = "_usingWindowsAuthenticationCheckBox";
        this._usingWindowsAuthenticationCheckBox.AutoSize = true;
        this._usingWindowsAuthenticationCheckBox.Text = "Using Windows Authentication Check Box";
        this._v1Panel.Name = "_v1Panel";
        this._v1Panel.Size = new System.Drawing.Size(720, 4);
        this._warningCPUPanel.Name = "_warningCPUPanel";
        this._warningCPUPanel.Size = new System.Drawing.Size(720, 4);
        this._warningOnReplicationCheckBox.Name = "_warningOnReplicationCheckBox";
        this._warningOnReplicationCheckBox.AutoSize = true;
        this._warningOnReplicationCheckBox.Text = "Warning On Replication Check Box";
        this._windowsServerBackupSettingsTableLayoutPanel.Name = "_windowsServerBackupSettingsTableLayoutPanel";
        this._windowsServerBackupSettingsTableLayoutPanel.Size = new System.Drawing.Size(720, 4);
        this._wsbCheckRequirementsButton.Name = "_wsbCheckRequirementsButton";
        this._wsbCheckRequirementsButton.AutoSize = true;
        this._wsbCheckRequirementsButton.Text = "Wsb Check Requirements Button";
        this.addQueryFilterButton.Name = "addQueryFilterButton";
        this.addQueryFilterButton.AutoSize = true;
        this.addQueryFilterButton.Text = "Add Query Filter Button";
        this.age.Name = "age";
        this.age.View = System.Windows.Forms.View.Details;
        this.age.FullRowSelect = true;
        this.age.HideSelection = false;
        this.age.Size = new System.Drawing.Size(720, 170);
        this.age.Columns.Add("Name", 360);
        this.age.Columns.Add("", 340);
        this.btnAzureMonitorDelete.Name = "btnAzureMonitorDelete";
        this.btnAzureMonitorDelete.AutoSize = true;
        this.btnAzureMonitorDelete.Text = "Azure Monitor Delete";
        this.btnAzureMonitorEdit.Name = "btnAzureMonitorEdit";
        this.btnAzureMonitorEdit.AutoSize = true;
        this.btnAzureMonitorEdit.Text = "Azure Monitor Edit";
        this.btnConfigureWebUrlDelete.Name = "btnConfigureWebUrlDelete";
        this.btnConfigureWebUrlDelete.AutoSize = true;
        this.btnConfigureWebUrlDelete.Text = "Configure Web Url Delete";
        this.btnConfigureWebUrlEdit.Name = "btnConfigureWebUrlEdit";
        this.btnConfigureWebUrlEdit.AutoSize = true;
        this.btnConfigureWebUrlEdit.Text = "Configure Web Url Edit";
        this.btnDeleteService.Name = "btnDeleteService";
        this.btnDeleteService.AutoSize = true;
        this.btnDeleteService.Text = "Delete Service";
        this.btnEditService.Name = "btnEditService";
        this.btnEditService.AutoSize = true;
        this.btnEditService.Text = "Edit Service";
        this.btnExchangeMonitoringMailboxEdit.Name = "btnExchangeMonitoringMailboxEdit";
        this.btnExchangeMonitoringMailboxEdit.AutoSize = true;
        this.btnExchangeMonitoringMailboxEdit.Text = "Exchange Monitoring Mailbox Edit";
        this.btnExchangeMonitoringMailboxRemove.Name = "btnExchangeMonitoringMailboxRemove";
        this.btnExchangeMonitoringMailboxRemove.AutoSize = true;
        this.btnExchangeMonitoringMailboxRemove.Text = "Exchange Monitoring Mailbox Remove";
        this.btnPingDevicesDelete.Name = "btnPingDevicesDelete";
        this.btnPingDevicesDelete.AutoSize = true;
        this.btnPingDevicesDelete.Text = "Ping Devices Delete";
        this.btnPingDevicesEdit.Name = "btnPingDevicesEdit";
        this.btnPingDevicesEdit.AutoSize = true;
        this.btnPingDevicesEdit.Text = "Ping Devices Edit";
        this.btnPingDevicesExport.Name = "btnPingDevicesExport";
        this.btnPingDevicesExport.AutoSize = true;
        this.btnPingDevicesExport.Text = "Ping Devices Export";
        this.btnPingDevicesImport.Name = "btnPingDevicesImport";
        this.btnPingDevicesImport.AutoSize = true;
        this.btnPingDevicesImport.Text = "Ping Devices Import";
        this.btnPingDevicesMoveDown.Name = "btnPingDevicesMoveDown";
        this.btnPingDevicesMoveDown.AutoSize = true;
        this.btnPingDevicesMoveDown.Text = "Ping Devices Move Down";
        this.btnPingDevicesMoveUp.Name = "btnPingDevicesMoveUp";
        this.btnPingDevicesMoveUp.AutoSize = true;
        this.btnPingDevicesMoveUp.Text = "Ping Devices Move Up";
        this.btnProcessMonitoringConditionAdd.Name = "btnProcessMonitoringConditionAdd";
        this.btnProcessMonitoringConditionAdd.AutoSize = true;
        this.btnProcessMonitoringConditionAdd.Text = "Process Monitoring Condition Add";
        this.btnProcessMonitoringConditionEdit.Name = "btnProcessMonitoringConditionEdit";
        this.btnProcessMonitoringConditionEdit.AutoSize = true;
        this.btnProcessMonitoringConditionEdit.Text = "Process Monitoring Condition Edit";
        this.btnProcessMonitoringConditionRemove.Name = "btnProcessMonitoringConditionRemove";
        this.btnProcessMonitoringConditionRemove.AutoSize = true;
        this.btnProcessMonitoringConditionRemove.Text = "Process Monitoring Condition Remove";
        this.btnWebManual_RemoveCounterCond.Name = "btnWebManual_RemoveCounterCond";
        this.btnWebManual_RemoveCounterCond.AutoSize = true;
        this.btnWebManual_RemoveCounterCond.Text = "Web Manual Remove Counter Cond";
        this.buttonAdd.Name = "buttonAdd";
        this.buttonAdd.AutoSize = true;
        this.buttonAdd.Text = "Add";
        this.buttonAddAzureSubscription.Name = "buttonAddAzureSubscription";
        this.buttonAddAzureSubscription.AutoSize = true;
        this.buttonAddAzureSubscription.Text = "Add Azure Subscription";
        this.buttonAddCounterCondition.Name = "buttonAddCounterCondition";
        this.buttonAddCounterCondition.AutoSize = true;
        this.buttonAddCounterCondition.Text = "Add Counter Condition";
        this.buttonAddMonitoredMailbox.Name = "buttonAddMonitoredMailbox";
        this.buttonAddMonitoredMailbox.AutoSize = true;
        this.buttonAddMonitoredMailbox.Text = "Add Monitored Mailbox";
        this.buttonAddPerformanceCounter.Name = "buttonAddPerformanceCounter";
        this.buttonAddPerformanceCounter.AutoSize = true;
        this.buttonAddPerformanceCounter.Text = "Add Performance Counter";
        this.buttonAddPingResponse.Name = "buttonAddPingResponse";
        this.buttonAddPingResponse.AutoSize = true;
        this.buttonAddPingResponse.Text = "Add Ping Response";
        this.buttonAddPlugin.Name = "buttonAddPlugin";
        this.buttonAddPlugin.AutoSize = true;
        this.buttonAddPlugin.Text = "Add Plugin";
        this.buttonAddPort.Name = "buttonAddPort";
        this.buttonAddPort.AutoSize = true;
        this.buttonAddPort.Text = "Add Port";
        this.buttonAddRule.Name = "buttonAddRule";
        this.buttonAddRule.AutoSize = true;
        this.buttonAddRule.Text = "Add Rule";
        this.buttonAddSslCertificate.Name = "buttonAddSslCertificate";
        this.buttonAddSslCertificate.AutoSize = true;
        this.buttonAddSslCertificate.Text = "Add Ssl Certificate";
        this.buttonAddUrl.Name = "buttonAddUrl";
        this.buttonAddUrl.AutoSize = true;
        this.buttonAddUrl.Text = "Add Url";
        this.buttonApply.Name = "buttonApply";
        this.buttonApply.AutoSize = true;
        this.buttonApply.Text = "Apply";
        this.buttonCreateFileWatch.Name = "buttonCreateFileWatch";
        this.buttonCreateFileWatch.AutoSize = true;
        this.buttonCreateFileWatch.Text = "Create File Watch";
        this.buttonDeleteRule.Name = "buttonDeleteRule";
        this.buttonDeleteRule.AutoSize = true;
        this.buttonDeleteRule.Text = "Delete Rule";
        this.buttonDeselectAllCounters.Name = "buttonDeselectAllCounters";
        this.buttonDeselectAllCounters.AutoSize = true;
        this.buttonDeselectAllCounters.Text = "Deselect All Counters";
        this.buttonEditCondition.Name = "buttonEditCondition";
        this.buttonEditCondition.AutoSize = true;
        this.buttonEditCondition.Text = "Edit Condition";
        this.buttonEditRule.Name = "buttonEditRule";
        this.buttonEditRule.AutoSize = true;
        this.buttonEditRule.Text = "Edit Rule";
        this.buttonEraSetup.Name = "buttonEraSetup";
        this.buttonEraSetup.AutoSize = true;
        this.buttonEraSetup.Text = "Era Setup";
        this.buttonEraTest.Name = "buttonEraTest";
        this.buttonEraTest.AutoSize = true;
        this.buttonEraTest.Text = "Era Test";
        this.buttonEraTestLink.Name = "buttonEraTestLink";
        this.buttonEraTestLink.AutoSize = true;
        this.buttonEraTestLink.Text = "Era Test Link";
        this.buttonExportCounterConditions.Name = "buttonExportCounterConditions";
        this.buttonExportCounterConditions.AutoSize = true;
        this.buttonExportCounterConditions.Text = "Export Counter Conditions";
        this.buttonExportEventLogFilters.Name = "buttonExportEventLogFilters";
        this.buttonExportEventLogFilters.AutoSize = true;
        this.buttonExportEventLogFilters.Text = "Export Event Log Filters";
        this.buttonExportMailboxes.Name = "buttonExportMailboxes";
        this.buttonExportMailboxes.AutoSize = true;
        this.buttonExportMailboxes.Text = "Export Mailboxes";
        this.buttonExportRules.Name = "buttonExportRules";
        this.buttonExportRules.AutoSize = true;
        this.buttonExportRules.Text = "Export Rules";
        this.buttonExportSqlQueries.Name = "buttonExportSqlQueries";
        this.buttonExportSqlQueries.AutoSize = true;
        this.buttonExportSqlQueries.Text = "Export Sql Queries";
        this.buttonHardwareRefresh.Name = "buttonHardwareRefresh";
        this.buttonHardwareRefresh.AutoSize = true;
        this.buttonHardwareRefresh.Text = "Hardware Refresh";
        this.buttonImportCounterConditions.Name = "buttonImportCounterConditions";
        this.buttonImportCounterConditions.AutoSize = true;
        this.buttonImportCounterConditions.Text = "Import Counter Conditions";
        this.buttonImportEventLogFilters.Name = "buttonImportEventLogFilters";
        this.buttonImportEventLogFilters.AutoSize = true;
        this.buttonImportEventLogFilters.Text = "Import Event Log Filters";
        this.buttonImportMailboxes.Name = "buttonImportMailboxes";
        this.buttonImportMailboxes.AutoSize = true;
        this.buttonImportMailboxes.Text = "Import Mailboxes";
        this.buttonImportRules.Name = "buttonImportRules";
        this.buttonImportRules.AutoSize = true;
        this.buttonImportRules.Text = "Import Rules";
        this.buttonImportSqlQueries.Name = "buttonImportSqlQueries";
        this.buttonImportSqlQueries.AutoSize = true;
        this.buttonImportSqlQueries.Text = "Import Sql Queries";
        this.buttonManageSNMPAgents.Name = "buttonManageSNMPAgents";
        this.buttonManageSNMPAgents.AutoSize = true;
        this.buttonManageSNMPAgents.Text = "Manage SNMP Agents";
        this.buttonMoveSqlQueryDown.Name = "buttonMoveSqlQueryDown";
        this.buttonMoveSqlQueryDown.AutoSize = true;
        this.buttonMoveSqlQueryDown.Text = "Move Sql Query Down";
        this.buttonMoveSqlQueryUp.Name = "buttonMoveSqlQueryUp";
        this.buttonMoveSqlQueryUp.AutoSize = true;
        this.buttonMoveSqlQueryUp.Text = "Move Sql Query Up";
        this.buttonObtainCollectorId.Name = "buttonObtainCollectorId";
        this.buttonObtainCollectorId.AutoSize = true;
        this.buttonObtainCollectorId.Text = "Obtain Collector Id";
        this.buttonRefresh.Name = "buttonRefresh";
        this.buttonRefresh.AutoSize = true;
        this.buttonRefresh.Text = "Refresh";
        this.buttonRemove.Name = "buttonRemove";
        this.buttonRemove.AutoSize = true;
        this.buttonRemove.Text = "Remove";
        this.buttonRemoveCounterNode.Name = "buttonRemoveCounterNode";
        this.buttonRemoveCounterNode.AutoSize = true;
        this.buttonRemoveCounterNode.Text = "Remove Counter Node";
        this.buttonResetDebugLog.Name = "buttonResetDebugLog";
        this.buttonResetDebugLog.AutoSize = true;
        this.buttonResetDebugLog.Text = "Reset Debug Log";
        this.buttonSelectAllCounters.Name = "buttonSelectAllCounters";
        this.buttonSelectAllCounters.AutoSize = true;
        this.buttonSelectAllCounters.Text = "Select All Counters";
        this.buttonSendTestEmail.Name = "buttonSendTestEmail";
        this.buttonSendTestEmail.AutoSize = true;
        this.buttonSendTestEmail.Text = "Send Test Email";
        this.buttonStorageCraftSetup.Name = "buttonStorageCraftSetup";
        this.buttonStorageCraftSetup.AutoSize = true;
        this.buttonStorageCraftSetup.Text = "Storage Craft Setup";
        this.buttonTestAmazonConnection.Name = "buttonTestAmazonConnection";
        this.buttonTestAmazonConnection.AutoSize = true;
        this.buttonTestAmazonConnection.Text = "Test Amazon Connection";
        this.buttonTestExchangeConnection.Name = "buttonTestExchangeConnection";
        this.buttonTestExchangeConnection.AutoSize = true;
        this.buttonTestExchangeConnection.Text = "Test Exchange Connection";
        this.buttonTestSCOMConnection.Name = "buttonTestSCOMConnection";
        this.buttonTestSCOMConnection.AutoSize = true;
        this.buttonTestSCOMConnection.Text = "Test SCOM Connection";
        this.buttonTestSqlConnection.Name = "buttonTestSqlConnection";
        this.buttonTestSqlConnection.AutoSize = true;
        this.buttonTestSqlConnection.Text = "Test Sql Connection";
        this.buttonTestVMwareConnection.Name = "buttonTestVMwareConnection";
        this.buttonTestVMwareConnection.AutoSize = true;
        this.buttonTestVMwareConnection.Text = "Test V Mware Connection";
        this.buttonTestXenServerConnection.Name = "buttonTestXenServerConnection";
        this.buttonTestXenServerConnection.AutoSize = true;
        this.buttonTestXenServerConnection.Text = "Test Xen Server Connection";
        this.buttonToggleMaintenance.Name = "buttonToggleMaintenance";
        this.buttonToggleMaintenance.AutoSize = true;
        this.buttonToggleMaintenance.Text = "Toggle Maintenance";
        this.buttonWsusSetup.Name = "buttonWsusSetup";
        this.buttonWsusSetup.AutoSize = true;
        this.buttonWsusSetup.Text = "Wsus Setup";
        this.cbPrioritySendNotificationOnWindowsUpdates.Name = "cbPrioritySendNotificationOnWindowsUpdates";
        this.cbPrioritySendNotificationOnWindowsUpdates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPrioritySendNotificationOnWindowsUpdates.Width = 200;
        this.chbEnableWebCam.Name = "chbEnableWebCam";
        this.chbEnableWebCam.AutoSize = true;
        this.chbEnableWebCam.Text = "Enable Web Cam";
        this.chbKeepPerformanceCountersHistory.Name = "chbKeepPerformanceCountersHistory";
        this.chbKeepPerformanceCountersHistory.AutoSize = true;
        this.chbKeepPerformanceCountersHistory.Text = "Keep Performance Counters History";
        this.chbSendFileWatchNotifications.Name = "chbSendFileWatchNotifications";
        this.chbSendFileWatchNotifications.AutoSize = true;
        this.chbSendFileWatchNotifications.Text = "Send File Watch Notifications";
        this.checkBoxAdvancedPingOptions.Name = "checkBoxAdvancedPingOptions";
        this.checkBoxAdvancedPingOptions.AutoSize = true;
        this.checkBoxAdvancedPingOptions.Text = "Advanced Ping Options";
        this.checkBoxAmazon.Name = "checkBoxAmazon";
        this.checkBoxAmazon.AutoSize = true;
        this.checkBoxAmazon.Text = "Amazon";
        this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
        this.checkBoxAutoUpdate.AutoSize = true;
        this.checkBoxAutoUpdate.Text = "Auto Update";
        this.checkBoxAzure.Name = "checkBoxAzure";
        this.checkBoxAzure.AutoSize = true;
        this.checkBoxAzure.Text = "Azure";
        this.checkBoxDisableHardDiskMonitoring.Name = "checkBoxDisableHardDiskMonitoring";
        this.checkBoxDisableHardDiskMonitoring.AutoSize = true;
        this.checkBoxDisableHardDiskMonitoring.Text = "Disable Hard Disk Monitoring";
        this.checkBoxEmailFilesEnabled.Name = "checkBoxEmailFilesEnabled";
        this.checkBoxEmailFilesEnabled.AutoSize = true;
        this.checkBoxEmailFilesEnabled.Text = "Email Files Enabled";
        this.checkBoxEmailUseSSL.Name = "checkBoxEmailUseSSL";
        this.checkBoxEmailUseSSL.AutoSize = true;
        this.checkBoxEmailUseSSL.Text = "Email Use SSL";
        this.checkBoxEnableHibernate.Name = "checkBoxEnableHibernate";
        this.checkBoxEnableHibernate.AutoSize = true;
        this.checkBoxEnableHibernate.Text = "Enable Hibernate";
        this.checkBoxEnableLiveScreen.Name = "checkBoxEnableLiveScreen";
        this.checkBoxEnableLiveScreen.AutoSize = true;
        this.checkBoxEnableLiveScreen.Text = "Enable Live Screen";
        this.checkBoxEnableLock.Name = "checkBoxEnableLock";
        this.checkBoxEnableLock.AutoSize = true;
        this.checkBoxEnableLock.Text = "Enable Lock";
        this.checkBoxEnableLogin.Name = "checkBoxEnableLogin";
        this.checkBoxEnableLogin.AutoSize = true;
        this.checkBoxEnableLogin.Text = "Enable Login";
        this.checkBoxEnableLogoff.Name = "checkBoxEnableLogoff";
        this.checkBoxEnableLogoff.AutoSize = true;
        this.checkBoxEnableLogoff.Text = "Enable Logoff";
        this.checkBoxEnablePagerDuty.Name = "checkBoxEnablePagerDuty";
        this.checkBoxEnablePagerDuty.AutoSize = true;
        this.checkBoxEnablePagerDuty.Text = "Enable Pager Duty";
        this.checkBoxEnablePowerOff.Name = "checkBoxEnablePowerOff";
        this.checkBoxEnablePowerOff.AutoSize = true;
        this.checkBoxEnablePowerOff.Text = "Enable Power Off";
        this.checkBoxEnableRestart.Name = "checkBoxEnableRestart";
        this.checkBoxEnableRestart.AutoSize = true;
        this.checkBoxEnableRestart.Text = "Enable Restart";
        this.checkBoxEnableShutDown.Name = "checkBoxEnableShutDown";
        this.checkBoxEnableShutDown.AutoSize = true;
        this.checkBoxEnableShutDown.Text = "Enable Shut Down";
        this.checkBoxEnableSupportRequest.Name = "checkBoxEnableSupportRequest";
        this.checkBoxEnableSupportRequest.AutoSize = true;
        this.checkBoxEnableSupportRequest.Text = "Enable Support Request";
        this.checkBoxEnableSuspend.Name = "checkBoxEnableSuspend";
        this.checkBoxEnableSuspend.AutoSize = true;
        this.checkBoxEnableSuspend.Text = "Enable Suspend";
        this.checkBoxEnableSyslog.Name = "checkBoxEnableSyslog";
        this.checkBoxEnableSyslog.AutoSize = true;
        this.checkBoxEnableSyslog.Text = "Enable Syslog";
        this.checkBoxEnableSyslogDiskReport.Name = "checkBoxEnableSyslogDiskReport";
        this.checkBoxEnableSyslogDiskReport.AutoSize = true;
        this.checkBoxEnableSyslogDiskReport.Text = "Enable Syslog Disk Report";
        this.checkBoxEnableSyslogMemoryReport.Name = "checkBoxEnableSyslogMemoryReport";
        this.checkBoxEnableSyslogMemoryReport.AutoSize = true;
        this.checkBoxEnableSyslogMemoryReport.Text = "Enable Syslog Memory Report";
        this.checkBoxEnableSyslogNetworkReport.Name = "checkBoxEnableSyslogNetworkReport";
        this.checkBoxEnableSyslogNetworkReport.AutoSize = true;
        this.checkBoxEnableSyslogNetworkReport.Text = "Enable Syslog Network Report";
        this.checkBoxEnableSyslogPingReport.Name = "checkBoxEnableSyslogPingReport";
        this.checkBoxEnableSyslogPingReport.AutoSize = true;
        this.checkBoxEnableSyslogPingReport.Text = "Enable Syslog Ping Report";
        this.checkBoxEnableSyslogPingResponseReport.Name = "checkBoxEnableSyslogPingResponseReport";
        this.checkBoxEnableSyslogPingResponseReport.AutoSize = true;
        this.checkBoxEnableSyslogPingResponseReport.Text = "Enable Syslog Ping Response Report";
        this.checkBoxEnableSyslogProcessorReport.Name = "checkBoxEnableSyslogProcessorReport";
        this.checkBoxEnableSyslogProcessorReport.AutoSize = true;
        this.checkBoxEnableSyslogProcessorReport.Text = "Enable Syslog Processor Report";
        this.checkBoxEnableSyslogReport.Name = "checkBoxEnableSyslogReport";
        this.checkBoxEnableSyslogReport.AutoSize = true;
        this.checkBoxEnableSyslogReport.Text = "Enable Syslog Report";
        this.checkBoxEnableSyslogUsersReport.Name = "checkBoxEnableSyslogUsersReport";
        this.checkBoxEnableSyslogUsersReport.AutoSize = true;
        this.checkBoxEnableSyslogUsersReport.Text = "Enable Syslog Users Report";
        this.checkBoxEnableSystemTrayIcon.Name = "checkBoxEnableSystemTrayIcon";
        this.checkBoxEnableSystemTrayIcon.AutoSize = true;
        this.checkBoxEnableSystemTrayIcon.Text = "Enable System Tray Icon";
        this.checkBoxEnableUserChat.Name = "checkBoxEnableUserChat";
        this.checkBoxEnableUserChat.AutoSize = true;
        this.checkBoxEnableUserChat.Text = "Enable User Chat";
        this.checkBoxEnableZendesk.Name = "checkBoxEnableZendesk";
        this.checkBoxEnableZendesk.AutoSize = true;
        this.checkBoxEnableZendesk.Text = "Enable Zendesk";
        this.checkBoxFileBrowsingEnabled.Name = "checkBoxFileBrowsingEnabled";
        this.checkBoxFileBrowsingEnabled.AutoSize = true;
        this.checkBoxFileBrowsingEnabled.Text = "File Browsing Enabled";
        this.checkBoxFileBrowsingIncludeHiddenFiles.Name = "checkBoxFileBrowsingIncludeHiddenFiles";
        this.checkBoxFileBrowsingIncludeHiddenFiles.AutoSize = true;
        this.checkBoxFileBrowsingIncludeHiddenFiles.Text = "File Browsing Include Hidden Files";
        this.checkBoxFileBrowsingIncludeHiddenFolders.Name = "checkBoxFileBrowsingIncludeHiddenFolders";
        this.checkBoxFileBrowsingIncludeHiddenFolders.AutoSize = true;
        this.checkBoxFileBrowsingIncludeHiddenFolders.Text = "File Browsing Include Hidden Folders";
        this.checkBoxFileDeleteEnabled.Name = "checkBoxFileDeleteEnabled";
        this.checkBoxFileDeleteEnabled.AutoSize = true;
        this.checkBoxFileDeleteEnabled.Text = "File Delete Enabled";
        this.checkBoxFilePreviewEnabled.Name = "checkBoxFilePreviewEnabled";
        this.checkBoxFilePreviewEnabled.AutoSize = true;
        this.checkBoxFilePreviewEnabled.Text = "File Preview Enabled";
        this.checkBoxForceHibernate.Name = "checkBoxForceHibernate";
        this.checkBoxForceHibernate.AutoSize = true;
        this.checkBoxForceHibernate.Text = "Force Hibernate";
        this.checkBoxForceLogoff.Name = "checkBoxForceLogoff";
        this.checkBoxForceLogoff.AutoSize = true;
        this.checkBoxForceLogoff.Text = "Force Logoff";
        this.checkBoxForcePowerOff.Name = "checkBoxForcePowerOff";
        this.checkBoxForcePowerOff.AutoSize = true;
        this.checkBoxForcePowerOff.Text = "Force Power Off";
        this.checkBoxForceRestart.Name = "checkBoxForceRestart";
        this.checkBoxForceRestart.AutoSize = true;
        this.checkBoxForceRestart.Text = "Force Restart";
        this.checkBoxForceShutDown.Name = "checkBoxForceShutDown";
        this.checkBoxForceShutDown.AutoSize = true;
        this.checkBoxForceShutDown.Text = "Force Shut Down";
        this.checkBoxForceSuspend.Name = "checkBoxForceSuspend";
        this.checkBoxForceSuspend.AutoSize = true;
        this.checkBoxForceSuspend.Text = "Force Suspend";
        this.checkBoxGeneralOptions.Name = "checkBoxGeneralOptions";
        this.checkBoxGeneralOptions.AutoSize = true;
        this.checkBoxGeneralOptions.Text = "General Options";
        this.checkBoxHardDriveLimit.Name = "checkBoxHardDriveLimit";
        this.checkBoxHardDriveLimit.AutoSize = true;
        this.checkBoxHardDriveLimit.Text = "Hard Drive Limit";
        this.checkBoxHardwareHistory.Name = "checkBoxHardwareHistory";
        this.checkBoxHardwareHistory.AutoSize = true;
        this.checkBoxHardwareHistory.Text = "Hardware History";
        this.checkBoxHideWindow.Name = "checkBoxHideWindow";
        this.checkBoxHideWindow.AutoSize = true;
        this.checkBoxHideWindow.Text = "Hide Window";
        this.checkBoxMonitorIis.Name = "checkBoxMonitorIis";
        this.checkBoxMonitorIis.AutoSize = true;
        this.checkBoxMonitorIis.Text = "Monitor Iis";
        this.checkBoxMonitorPing.Name = "checkBoxMonitorPing";
        this.checkBoxMonitorPing.AutoSize = true;
        this.checkBoxMonitorPing.Text = "Monitor Ping";
        this.checkBoxNetworkLimit.Name = "checkBoxNetworkLimit";
        this.checkBoxNetworkLimit.AutoSize = true;
        this.checkBoxNetworkLimit.Text = "Network Limit";
        this.checkBoxNotifyPoolStop.Name = "checkBoxNotifyPoolStop";
        this.checkBoxNotifyPoolStop.AutoSize = true;
        this.checkBoxNotifyPoolStop.Text = "Notify Pool Stop";
        this.checkBoxNotifySiteStop.Name = "checkBoxNotifySiteStop";
        this.checkBoxNotifySiteStop.AutoSize = true;
        this.checkBoxNotifySiteStop.Text = "Notify Site Stop";
        this.checkBoxPagerDutyCriticalNotifications.Name = "checkBoxPagerDutyCriticalNotifications";
        this.checkBoxPagerDutyCriticalNotifications.AutoSize = true;
        this.checkBoxPagerDutyCriticalNotifications.Text = "Pager Duty Critical Notifications";
        this.checkBoxPagerDutyElevatedNotifications.Name = "checkBoxPagerDutyElevatedNotifications";
        this.checkBoxPagerDutyElevatedNotifications.AutoSize = true;
        this.checkBoxPagerDutyElevatedNotifications.Text = "Pager Duty Elevated Notifications";
        this.checkBoxPagerDutyLowNotifications.Name = "checkBoxPagerDutyLowNotifications";
        this.checkBoxPagerDutyLowNotifications.AutoSize = true;
        this.checkBoxPagerDutyLowNotifications.Text = "Pager Duty Low Notifications";
        this.checkBoxPagerDutyNormalNotifications.Name = "checkBoxPagerDutyNormalNotifications";
        this.checkBoxPagerDutyNormalNotifications.AutoSize = true;
        this.checkBoxPagerDutyNormalNotifications.Text = "Pager Duty Normal Notifications";
        this.checkBoxPluginDebugLog.Name = "checkBoxPluginDebugLog";
        this.checkBoxPluginDebugLog.AutoSize = true;
        this.checkBoxPluginDebugLog.Text = "Plugin Debug Log";
        this.checkBoxPowerShellUserImpersonation.Name = "checkBoxPowerShellUserImpersonation";
        this.checkBoxPowerShellUserImpersonation.AutoSize = true;
        this.checkBoxPowerShellUserImpersonation.Text = "Power Shell User Impersonation";
        this.checkBoxRemoteControlAllowDisable.Name = "checkBoxRemoteControlAllowDisable";
        this.checkBoxRemoteControlAllowDisable.AutoSize = true;
        this.checkBoxRemoteControlAllowDisable.Text = "Remote Control Allow Disable";
        this.checkBoxSendNotificationOnAntivirusDisabled.Name = "checkBoxSendNotificationOnAntivirusDisabled";
        this.checkBoxSendNotificationOnAntivirusDisabled.AutoSize = true;
        this.checkBoxSendNotificationOnAntivirusDisabled.Text = "Send Notification On Antivirus Disabled";
        this.checkBoxSendNotificationOnAntivirusOutOfDate.Name = "checkBoxSendNotificationOnAntivirusOutOfDate";
        this.checkBoxSendNotificationOnAntivirusOutOfDate.AutoSize = true;
        this.checkBoxSendNotificationOnAntivirusOutOfDate.Text = "Send Notification On Antivirus Out Of Date";
        this.checkBoxSendNotificationOnApplicationInstall.Name = "checkBoxSendNotificationOnApplicationInstall";
        this.checkBoxSendNotificationOnApplicationInstall.AutoSize = true;
        this.checkBoxSendNotificationOnApplicationInstall.Text = "Send Notification On Application Install";
        this.checkBoxSendNotificationOnApplicationUninstall.Name = "checkBoxSendNotificationOnApplicationUninstall";
        this.checkBoxSendNotificationOnApplicationUninstall.AutoSize = true;
        this.checkBoxSendNotificationOnApplicationUninstall.Text = "Send Notification On Application Uninstall";
        this.checkBoxSendNotificationOnBelowCPUUsage.Name = "checkBoxSendNotificationOnBelowCPUUsage";
        this.checkBoxSendNotificationOnBelowCPUUsage.AutoSize = true;
        this.checkBoxSendNotificationOnBelowCPUUsage.Text = "Send Notification On Below CPU Usage";
        this.checkBoxSendNotificationOnCPUUsage.Name = "checkBoxSendNotificationOnCPUUsage";
        this.checkBoxSendNotificationOnCPUUsage.AutoSize = true;
        this.checkBoxSendNotificationOnCPUUsage.Text = "Send Notification On CPU Usage";
        this.checkBoxSendNotificationOnDevicesPingResponses.Name = "checkBoxSendNotificationOnDevicesPingResponses";
        this.checkBoxSendNotificationOnDevicesPingResponses.AutoSize = true;
        this.checkBoxSendNotificationOnDevicesPingResponses.Text = "Send Notification On Devices Ping Responses";
        this.checkBoxSendNotificationOnEventLogFilters.Name = "checkBoxSendNotificationOnEventLogFilters";
        this.checkBoxSendNotificationOnEventLogFilters.AutoSize = true;
        this.checkBoxSendNotificationOnEventLogFilters.Text = "Send Notification On Event Log Filters";
        this.checkBoxSendNotificationOnFirewallDisabled.Name = "checkBoxSendNotificationOnFirewallDisabled";
        this.checkBoxSendNotificationOnFirewallDisabled.AutoSize = true;
        this.checkBoxSendNotificationOnFirewallDisabled.Text = "Send Notification On Firewall Disabled";
        this.checkBoxSendNotificationOnLowBattery.Name = "checkBoxSendNotificationOnLowBattery";
        this.checkBoxSendNotificationOnLowBattery.AutoSize = true;
        this.checkBoxSendNotificationOnLowBattery.Text = "Send Notification On Low Battery";
        this.checkBoxSendNotificationOnLowHDDSpace.Name = "checkBoxSendNotificationOnLowHDDSpace";
        this.checkBoxSendNotificationOnLowHDDSpace.AutoSize = true;
        this.checkBoxSendNotificationOnLowHDDSpace.Text = "Send Notification On Low HDD Space";
        this.checkBoxSendNotificationOnLowMemory.Name = "checkBoxSendNotificationOnLowMemory";
        this.checkBoxSendNotificationOnLowMemory.AutoSize = true;
        this.checkBoxSendNotificationOnLowMemory.Text = "Send Notification On Low Memory";
        this.checkBoxSendNotificationOnPortNotAccessible.Name = "checkBoxSendNotificationOnPortNotAccessible";
        this.checkBoxSendNotificationOnPortNotAccessible.AutoSize = true;
        this.checkBoxSendNotificationOnPortNotAccessible.Text = "Send Notification On Port Not Accessible";
        this.checkBoxSendNotificationOnRebootRequired.Name = "checkBoxSendNotificationOnRebootRequired";
        this.checkBoxSendNotificationOnRebootRequired.AutoSize = true;
        this.checkBoxSendNotificationOnRebootRequired.Text = "Send Notification On Reboot Required";
        this.checkBoxSendNotificationOnSMARTWarning.Name = "checkBoxSendNotificationOnSMARTWarning";
        this.checkBoxSendNotificationOnSMARTWarning.AutoSize = true;
        this.checkBoxSendNotificationOnSMARTWarning.Text = "Send Notification On SMART Warning";
        this.checkBoxSendNotificationOnSSLCertificateExpiration.Name = "checkBoxSendNotificationOnSSLCertificateExpiration";
        this.checkBoxSendNotificationOnSSLCertificateExpiration.AutoSize = true;
        this.checkBoxSendNotificationOnSSLCertificateExpiration.Text = "Send Notification On SSL Certificate Expiration";
        this.checkBoxSendNotificationOnShutDown.Name = "checkBoxSendNotificationOnShutDown";
        this.checkBoxSendNotificationOnShutDown.AutoSize = true;
        this.checkBoxSendNotificationOnShutDown.Text = "Send Notification On Shut Down";
        this.checkBoxSendNotificationOnStartUp.Name = "checkBoxSendNotificationOnStartUp";
        this.checkBoxSendNotificationOnStartUp.AutoSize = true;
        this.checkBoxSendNotificationOnStartUp.Text = "Send Notification On Start Up";
        this.checkBoxSendNotificationOnSuspend.Name = "checkBoxSendNotificationOnSuspend";
        this.checkBoxSendNotificationOnSuspend.AutoSize = true;
        this.checkBoxSendNotificationOnSuspend.Text = "Send Notification On Suspend";
        this.checkBoxSendNotificationOnUSBDeviceInsert.Name = "checkBoxSendNotificationOnUSBDeviceInsert";
        this.checkBoxSendNotificationOnUSBDeviceInsert.AutoSize = true;
        this.checkBoxSendNotificationOnUSBDeviceInsert.Text = "Send Notification On USB Device Insert";
        this.checkBoxSendNotificationOnUSBDeviceRemove.Name = "checkBoxSendNotificationOnUSBDeviceRemove";
        this.checkBoxSendNotificationOnUSBDeviceRemove.AutoSize = true;
        this.checkBoxSendNotificationOnUSBDeviceRemove.Text = "Send Notification On USB Device Remove";
        this.checkBoxSendNotificationOnUnauthorizedHardware.Name = "checkBoxSendNotificationOnUnauthorizedHardware";
        this.checkBoxSendNotificationOnUnauthorizedHardware.AutoSize = true;
        this.checkBoxSendNotificationOnUnauthorizedHardware.Text = "Send Notification On Unauthorized Hardware";
        this.checkBoxSendNotificationOnUserLogin.Name = "checkBoxSendNotificationOnUserLogin";
        this.checkBoxSendNotificationOnUserLogin.AutoSize = true;
        this.checkBoxSendNotificationOnUserLogin.Text = "Send Notification On User Login";
        this.checkBoxSendNotificationOnUserLogout.Name = "checkBoxSendNotificationOnUserLogout";
        this.checkBoxSendNotificationOnUserLogout.AutoSize = true;
        this.checkBoxSendNotificationOnUserLogout.Text = "Send Notification On User Logout";
        this.checkBoxSendNotificationOnWakeUp.Name = "checkBoxSendNotificationOnWakeUp";
        this.checkBoxSendNotificationOnWakeUp.AutoSize = true;
        this.checkBoxSendNotificationOnWakeUp.Text = "Send Notification On Wake Up";
        this.checkBoxSendNotificationOnWebSiteNotAvailable.Name = "checkBoxSendNotificationOnWebSiteNotAvailable";
        this.checkBoxSendNotificationOnWebSiteNotAvailable.AutoSize = true;
        this.checkBoxSendNotificationOnWebSiteNotAvailable.Text = "Send Notification On Web Site Not Available";
        this.checkBoxSendNotificationOnWindowsUpdates.Name = "checkBoxSendNotificationOnWindowsUpdates";
        this.checkBoxSendNotificationOnWindowsUpdates.AutoSize = true;
        this.checkBoxSendNotificationOnWindowsUpdates.Text = "Send Notification On Windows Updates";
        this.checkBoxSendNotificationWhenIPChanged.Name = "checkBoxSendNotificationWhenIPChanged";
        this.checkBoxSendNotificationWhenIPChanged.AutoSize = true;
        this.checkBoxSendNotificationWhenIPChanged.Text = "Send Notification When IP Changed";
        this.checkBoxSendNotificationWhenOffline.Name = "checkBoxSendNotificationWhenOffline";
        this.checkBoxSendNotificationWhenOffline.AutoSize = true;
        this.checkBoxSendNotificationWhenOffline.Text = "Send Notification When Offline";
        this.checkBoxServiceLimit.Name = "checkBoxServiceLimit";
        this.checkBoxServiceLimit.AutoSize = true;
        this.checkBoxServiceLimit.Text = "Service Limit";
        this.checkBoxServices.Name = "checkBoxServices";
        this.checkBoxServices.AutoSize = true;
        this.checkBoxServices.Text = "Services";
        this.checkBoxSyslogReportUseCustomServer.Name = "checkBoxSyslogReportUseCustomServer";
        this.checkBoxSyslogReportUseCustomServer.AutoSize = true;
        this.checkBoxSyslogReportUseCustomServer.Text = "Syslog Report Use Custom Server";
        this.checkBoxVMwareVirtualCenter.Name = "checkBoxVMwareVirtualCenter";
        this.checkBoxVMwareVirtualCenter.AutoSize = true;
        this.checkBoxVMwareVirtualCenter.Text = "V Mware Virtual Center";
        this.checkBoxWakeOnWANOverInternet.Name = "checkBoxWakeOnWANOverInternet";
        this.checkBoxWakeOnWANOverInternet.AutoSize = true;
        this.checkBoxWakeOnWANOverInternet.Text = "Wake On WAN Over Internet";
        this.checkBoxWebsiteBanner.Name = "checkBoxWebsiteBanner";
        this.checkBoxWebsiteBanner.AutoSize = true;
        this.checkBoxWebsiteBanner.Text = "Website Banner";
        this.checkBoxXenServer.Name = "checkBoxXenServer";
        this.checkBoxXenServer.AutoSize = true;
        this.checkBoxXenServer.Text = "Xen Server";
        this.checkBoxZendeskCreateCriticalTickets.Name = "checkBoxZendeskCreateCriticalTickets";
        this.checkBoxZendeskCreateCriticalTickets.AutoSize = true;
        this.checkBoxZendeskCreateCriticalTickets.Text = "Zendesk Create Critical Tickets";
        this.checkBoxZendeskCreateElevatedTickets.Name = "checkBoxZendeskCreateElevatedTickets";
        this.checkBoxZendeskCreateElevatedTickets.AutoSize = true;
        this.checkBoxZendeskCreateElevatedTickets.Text = "Zendesk Create Elevated Tickets";
        this.checkBoxZendeskCreateLowTickets.Name = "checkBoxZendeskCreateLowTickets";
        this.checkBoxZendeskCreateLowTickets.AutoSize = true;
        this.checkBoxZendeskCreateLowTickets.Text = "Zendesk Create Low Tickets";
        this.checkBoxZendeskCreateNormalTickets.Name = "checkBoxZendeskCreateNormalTickets";
        this.checkBoxZendeskCreateNormalTickets.AutoSize = true;
        this.checkBoxZendeskCreateNormalTickets.Text = "Zendesk Create Normal Tickets";
        this.checkBoxZipEmailedFile.Name = "checkBoxZipEmailedFile";
        this.checkBoxZipEmailedFile.AutoSize = true;
        this.checkBoxZipEmailedFile.Text = "Zip Emailed File";
        this.chkExchangeMonitorMailboxes.Name = "chkExchangeMonitorMailboxes";
        this.chkExchangeMonitorMailboxes.AutoSize = true;
        this.chkExchangeMonitorMailboxes.Text = "Exchange Monitor Mailboxes";
        this.chkExchangeWarnMailboxDismounted.Name = "chkExchangeWarnMailboxDismounted";
        this.chkExchangeWarnMailboxDismounted.AutoSize = true;
        this.chkExchangeWarnMailboxDismounted.Text = "Exchange Warn Mailbox Dismounted";
        this.chkExchangeWarnMailboxMounted.Name = "chkExchangeWarnMailboxMounted";
        this.chkExchangeWarnMailboxMounted.AutoSize = true;
        this.chkExchangeWarnMailboxMounted.Text = "Exchange Warn Mailbox Mounted";
        this.chkExchangeWarnMailboxQueueHigh.Name = "chkExchangeWarnMailboxQueueHigh";
        this.chkExchangeWarnMailboxQueueHigh.AutoSize = true;
        this.chkExchangeWarnMailboxQueueHigh.Text = "Exchange Warn Mailbox Queue High";
        this.chkbxCounterConditions.Name = "chkbxCounterConditions";
        this.chkbxCounterConditions.AutoSize = true;
        this.chkbxCounterConditions.Text = "Counter Conditions";
        this.chkbxExchangeMonitor.Name = "chkbxExchangeMonitor";
        this.chkbxExchangeMonitor.AutoSize = true;
        this.chkbxExchangeMonitor.Text = "Exchange Monitor";
        this.comboBoxWindowsUpdates.Name = "comboBoxWindowsUpdates";
        this.comboBoxWindowsUpdates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxWindowsUpdates.Width = 200;
        this.configurePluginButton.Name = "configurePluginButton";
        this.configurePluginButton.AutoSize = true;
        this.configurePluginButton.Text = "Configure Plugin Button";
        this.counterConditionList.Name = "counterConditionList";
        this.counterConditionList.View = System.Windows.Forms.View.Details;
        this.counterConditionList.FullRowSelect = true;
        this.counterConditionList.HideSelection = false;
        this.counterConditionList.Size = new System.Drawing.Size(720, 170);
        this.counterConditionList.Columns.Add("Condition", 700);
        this.dateTimePickerMaintenanceSchedule.Name = "dateTimePickerMaintenanceSchedule";
        this.editPluginButton.Name = "editPluginButton";
        this.editPluginButton.AutoSize = true;
        this.editPluginButton.Text = "Edit Plugin Button";
        this.editProcessButton.Name = "editProcessButton";
        this.editProcessButton.AutoSize = true;
        this.editProcessButton.Text = "Edit Process Button";
        this.editQueryFilterButton.Name = "editQueryFilterButton";
        this.editQueryFilterButton.AutoSize = true;
        this.editQueryFilterButton.Text = "Edit Query Filter Button";
        this.eraDomainTextBox.Name = "eraDomainTextBox";
        this.eraDomainTextBox.Width = 320;
        this.eraFailedNotifyCheckBox.Name = "eraFailedNotifyCheckBox";
        this.eraFailedNotifyCheckBox.AutoSize = true;
        this.eraFailedNotifyCheckBox.Text = "Era Failed Notify Check Box";
        this.eraFailedPriority.Name = "eraFailedPriority";
        this.eraFailedPriority.Width = 160;
        this.eraGroupBox.Name = "eraGroupBox";
        this.eraGroupBox.Text = "Era Group Box";
        this.eraGroupBox.Size = new System.Drawing.Size(720, 24);
        this.eraMonitorCheckBox.Name = "eraMonitorCheckBox";
        this.eraMonitorCheckBox.AutoSize = true;
        this.eraMonitorCheckBox.Text = "Era Monitor Check Box";
        this.eraPasswordTextBox.Name = "eraPasswordTextBox";
        this.eraPasswordTextBox.Width = 320;
        this.eraPortInput.Name = "eraPortInput";
        this.eraPortInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.eraPortInput.Width = 120;
        this.eraServerTextBox.Name = "eraServerTextBox";
        this.eraServerTextBox.Width = 320;
        this.eraSuccessNotifyCheckBox.Name = "eraSuccessNotifyCheckBox";
        this.eraSuccessNotifyCheckBox.AutoSize = true;
        this.eraSuccessNotifyCheckBox.Text = "Era Success Notify Check Box";
        this.eraSuccessPriority.Name = "eraSuccessPriority";
        this.eraSuccessPriority.Width = 160;
        this.eraThreatNotifyCheckBox.Name = "eraThreatNotifyCheckBox";
        this.eraThreatNotifyCheckBox.AutoSize = true;
        this.eraThreatNotifyCheckBox.Text = "Era Threat Notify Check Box";
        this.eraThreatPriority.Name = "eraThreatPriority";
        this.eraThreatPriority.Width = 160;
        this.eraUsernameTextBox.Name = "eraUsernameTextBox";
        this.eraUsernameTextBox.Width = 320;
        this.eraWindowsAuthCheckBox.Name = "eraWindowsAuthCheckBox";
        this.eraWindowsAuthCheckBox.AutoSize = true;
        this.eraWindowsAuthCheckBox.Text = "Era Windows Auth Check Box";
        this.groupAmazonAccessKeys.Name = "groupAmazonAccessKeys";
        this.groupAmazonAccessKeys.Text = "Amazon Access Keys";
        this.groupAmazonAccessKeys.Size = new System.Drawing.Size(720, 24);
        this.groupBoxAzureAppSettings.Name = "groupBoxAzureAppSettings";
        this.groupBoxAzureAppSettings.Text = "Azure App Settings";
        this.groupBoxAzureAppSettings.Size = new System.Drawing.Size(720, 24);
        this.groupBoxDescription.Name = "groupBoxDescription";
        this.groupBoxDescription.Text = "Description";
        this.groupBoxDescription.Size = new System.Drawing.Size(720, 24);
        this.groupBoxPingDevicesOptions.Name = "groupBoxPingDevicesOptions";
        this.groupBoxPingDevicesOptions.Text = "Ping Devices Options";
        this.groupBoxPingDevicesOptions.Size = new System.Drawing.Size(720, 24);
        this.groupBoxServices.Name = "groupBoxServices";
        this.groupBoxServices.Text = "Services";
        this.groupBoxServices.Size = new System.Drawing.Size(720, 24);
        this.groupBoxWebsiteBanner.Name = "groupBoxWebsiteBanner";
        this.groupBoxWebsiteBanner.Text = "Website Banner";
        this.groupBoxWebsiteBanner.Size = new System.Drawing.Size(720, 24);
        this.groupBoxXenServerSettings.Name = "groupBoxXenServerSettings";
        this.groupBoxXenServerSettings.Text = "Xen Server Settings";
        this.groupBoxXenServerSettings.Size = new System.Drawing.Size(720, 24);
        this.groupNameTextBox.Name = "groupNameTextBox";
        this.groupNameTextBox.Text = "Name Text Box";
        this.groupNameTextBox.Size = new System.Drawing.Size(720, 24);
        this.groupVMwareESXiHosts.Name = "groupVMwareESXiHosts";
        this.groupVMwareESXiHosts.Text = "V Mware ES Xi Hosts";
        this.groupVMwareESXiHosts.Size = new System.Drawing.Size(720, 24);
        this.groupVMwareSendVirtualCenterEmails.Name = "groupVMwareSendVirtualCenterEmails";
        this.groupVMwareSendVirtualCenterEmails.Text = "V Mware Send Virtual Center Emails";
        this.groupVMwareSendVirtualCenterEmails.Size = new System.Drawing.Size(720, 24);
        this.groupVMwareVirtualMachineStatus.Name = "groupVMwareVirtualMachineStatus";
        this.groupVMwareVirtualMachineStatus.Text = "V Mware Virtual Machine Status";
        this.groupVMwareVirtualMachineStatus.Size = new System.Drawing.Size(720, 24);
        this.hardDriveLimitSelector.Name = "hardDriveLimitSelector";
        this.hardDriveLimitSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.hardDriveLimitSelector.Width = 200;
        this.hardDriveLimitTextBox1.Name = "hardDriveLimitTextBox1";
        this.hardDriveLimitTextBox1.Width = 320;
        this.hardDriveLimitTextBox2.Name = "hardDriveLimitTextBox2";
        this.hardDriveLimitTextBox2.Width = 320;
        this.highDatabaseSizeInput.Name = "highDatabaseSizeInput";
        this.highDatabaseSizeInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.highDatabaseSizeInput.Width = 120;
        this.highDatabaseSizePriority.Name = "highDatabaseSizePriority";
        this.highDatabaseSizePriority.Width = 160;
        this.labelCopyright.Name = "labelCopyright";
        this.labelCopyright.AutoSize = true;
        this.labelCopyright.Text = "Copyright";
        this.labelCopyrightSecondary.Name = "labelCopyrightSecondary";
        this.labelCopyrightSecondary.AutoSize = true;
        this.labelCopyrightSecondary.Text = "Copyright Secondary";
        this.labelDescription.Name = "labelDescription";
        this.labelDescription.AutoSize = true;
        this.labelDescription.Text = "Description";
        this.labelHeading.Name = "labelHeading";
        this.labelHeading.AutoSize = true;
        this.labelHeading.Text = "Heading";
        this.labelIisVersion.Name = "labelIisVersion";
        this.labelIisVersion.AutoSize = true;
        this.labelIisVersion.Text = "Iis Version";
        this.labelNote.Name = "labelNote";
        this.labelNote.AutoSize = true;
        this.labelNote.Text = "Note";
        this.labelPasswordHint.Name = "labelPasswordHint";
        this.labelPasswordHint.AutoSize = true;
        this.labelPasswordHint.Text = "Password Hint";
        this.labelRetry.Name = "labelRetry";
        this.labelRetry.AutoSize = true;
        this.labelRetry.Text = "Retry";
        this.labelServerText.Name = "labelServerText";
        this.labelServerText.AutoSize = true;
        this.labelServerText.Text = "Server Text";
        this.labelServerTitle.Name = "labelServerTitle";
        this.labelServerTitle.AutoSize = true;
        this.labelServerTitle.Text = "Server Title";
        this.labelServiceCount.Name = "labelServiceCount";
        this.labelServiceCount.AutoSize = true;
        this.labelServiceCount.Text = "Service Count";
        this.labelStatusText.Name = "labelStatusText";
        this.labelStatusText.AutoSize = true;
        this.labelStatusText.Text = "Status Text";
        this.labelTaskCount.Name = "labelTaskCount";
        this.labelTaskCount.AutoSize = true;
        this.labelTaskCount.Text = "Task Count";
        this.labelTimeout.Name = "labelTimeout";
        this.labelTimeout.AutoSize = true;
        this.labelTimeout.Text = "Timeout";
        this.labelTokenHint.Name = "labelTokenHint";
        this.labelTokenHint.AutoSize = true;
        this.labelTokenHint.Text = "Token Hint";
        this.labelUsernameHint.Name = "labelUsernameHint";
        this.labelUsernameHint.AutoSize = true;
        this.labelUsernameHint.Text = "Username Hint";
        this.labelVersion.Name = "labelVersion";
        this.labelVersion.AutoSize = true;
        this.labelVersion.Text = "Version";
        this.labelWarning.Name = "labelWarning";
        this.labelWarning.AutoSize = true;
        this.labelWarning.Text = "Warning";
        this.lblExchange_AdminPassword.Name = "lblExchange_AdminPassword";
        this.lblExchange_AdminPassword.AutoSize = true;
        this.lblExchange_AdminPassword.Text = "Exchange Admin Password";
        this.lblExchange_AdminUsername.Name = "lblExchange_AdminUsername";
        this.lblExchange_AdminUsername.AutoSize = true;
        this.lblExchange_AdminUsername.Text = "Exchange Admin Username";
        this.lblExchange_ServerText.Name = "lblExchange_ServerText";
        this.lblExchange_ServerText.AutoSize = true;
        this.lblExchange_ServerText.Text = "Exchange Server Text";
        this.lblMonitoredMailboxes.Name = "lblMonitoredMailboxes";
        this.lblMonitoredMailboxes.AutoSize = true;
        this.lblMonitoredMailboxes.Text = "Monitored Mailboxes";
        this.lblWarnExchangeMailboxQueueHigh.Name = "lblWarnExchangeMailboxQueueHigh";
        this.lblWarnExchangeMailboxQueueHigh.AutoSize = true;
        this.lblWarnExchangeMailboxQueueHigh.Text = "Warn Exchange Mailbox Queue High";
        this.lblWebManual_PerfConditions.Name = "lblWebManual_PerfConditions";
        this.lblWebManual_PerfConditions.AutoSize = true;
        this.lblWebManual_PerfConditions.Text = "Web Manual Perf Conditions";
        this.lblWebManual_PerfCounters.Name = "lblWebManual_PerfCounters";
        this.lblWebManual_PerfCounters.AutoSize = true;
        this.lblWebManual_PerfCounters.Text = "Web Manual Perf Counters";
        this.linkDocumentationLink.Name = "linkDocumentationLink";
        this.linkDocumentationLink.AutoSize = true;
        this.linkDocumentationLink.Text = "Documentation Link";
        this.linkExportConfiguration.Name = "linkExportConfiguration";
        this.linkExportConfiguration.AutoSize = true;
        this.linkExportConfiguration.Text = "Export Configuration";
        this.linkHelpLink.Name = "linkHelpLink";
        this.linkHelpLink.AutoSize = true;
        this.linkHelpLink.Text = "Help Link";
        this.linkImportConfiguration.Name = "linkImportConfiguration";
        this.linkImportConfiguration.AutoSize = true;
        this.linkImportConfiguration.Text = "Import Configuration";
        this.linkLegacyConfig.Name = "linkLegacyConfig";
        this.linkLegacyConfig.AutoSize = true;
        this.linkLegacyConfig.Text = "Legacy Config";
        this.linkLegacyLogs.Name = "linkLegacyLogs";
        this.linkLegacyLogs.AutoSize = true;
        this.linkLegacyLogs.Text = "Legacy Logs";
        this.linkLegacySetup.Name = "linkLegacySetup";
        this.linkLegacySetup.AutoSize = true;
        this.linkLegacySetup.Text = "Legacy Setup";
        this.linkObtainKeyLink.Name = "linkObtainKeyLink";
        this.linkObtainKeyLink.AutoSize = true;
        this.linkObtainKeyLink.Text = "Obtain Key Link";
        this.linkSupportEmail.Name = "linkSupportEmail";
        this.linkSupportEmail.AutoSize = true;
        this.linkSupportEmail.Text = "Support Email";
        this.linkUpdateAccessIdLink.Name = "linkUpdateAccessIdLink";
        this.linkUpdateAccessIdLink.AutoSize = true;
        this.linkUpdateAccessIdLink.Text = "Update Access Id Link";
        this.linkWebsite.Name = "linkWebsite";
        this.linkWebsite.AutoSize = true;
        this.linkWebsite.Text = "Website";
        this.listViewAccounts.Name = "listViewAccounts";
        this.listViewAccounts.View = System.Windows.Forms.View.Details;
        this.listViewAccounts.FullRowSelect = true;
        this.listViewAccounts.HideSelection = false;
        this.listViewAccounts.Size = new System.Drawing.Size(720, 170);
        this.listViewAccounts.Columns.Add("Name", 360);
        this.listViewAccounts.Columns.Add("", 340);
        this.listViewAccounts.CheckBoxes = true;
        this.listViewAppPools.Name = "listViewAppPools";
        this.listViewAppPools.View = System.Windows.Forms.View.Details;
        this.listViewAppPools.FullRowSelect = true;
        this.listViewAppPools.HideSelection = false;
        this.listViewAppPools.Size = new System.Drawing.Size(720, 170);
        this.listViewAppPools.Columns.Add("Name", 360);
        this.listViewAppPools.Columns.Add("", 340);
        this.listViewCertificates.Name = "listViewCertificates";
        this.listViewCertificates.View = System.Windows.Forms.View.Details;
        this.listViewCertificates.FullRowSelect = true;
        this.listViewCertificates.HideSelection = false;
        this.listViewCertificates.Size = new System.Drawing.Size(720, 170);
        this.listViewCertificates.Columns.Add("Name", 240);
        this.listViewCertificates.Columns.Add("Port", 100);
        this.listViewCertificates.Columns.Add("Protocol", 100);
        this.listViewCertificates.Columns.Add("Computer", 260);
        this.listViewDisks.Name = "listViewDisks";
        this.listViewDisks.View = System.Windows.Forms.View.Details;
        this.listViewDisks.FullRowSelect = true;
        this.listViewDisks.HideSelection = false;
        this.listViewDisks.Size = new System.Drawing.Size(720, 170);
        this.listViewDisks.Columns.Add("Name", 360);
        this.listViewDisks.Columns.Add("", 340);
        this.listViewHardware.Name = "listViewHardware";
        this.listViewHardware.View = System.Windows.Forms.View.Details;
        this.listViewHardware.FullRowSelect = true;
        this.listViewHardware.HideSelection = false;
        this.listViewHardware.Size = new System.Drawing.Size(720, 170);
        this.listViewHardware.Columns.Add("Drive", 300);
        this.listViewHardware.Columns.Add("Condition", 260);
        this.listViewHardware.Columns.Add("Priority", 140);
        this.listViewMain.Name = "listViewMain";
        this.listViewMain.View = System.Windows.Forms.View.Details;
        this.listViewMain.FullRowSelect = true;
        this.listViewMain.HideSelection = false;
        this.listViewMain.Size = new System.Drawing.Size(720, 170);
        this.listViewMain.Columns.Add("Name", 360);
        this.listViewMain.Columns.Add("", 340);
        this.listViewMain.OwnerDraw = true;
        this.listViewMain.CheckBoxes = true;
        this.listViewNetwork.Name = "listViewNetwork";
        this.listViewNetwork.View = System.Windows.Forms.View.Details;
        this.listViewNetwork.FullRowSelect = true;
        this.listViewNetwork.HideSelection = false;
        this.listViewNetwork.Size = new System.Drawing.Size(720, 170);
        this.listViewNetwork.Columns.Add("Parameter", 360);
        this.listViewNetwork.Columns.Add("Condition", 340);
        this.listViewPerformance.Name = "listViewPerformance";
        this.listViewPerformance.View = System.Windows.Forms.View.Details;
        this.listViewPerformance.FullRowSelect = true;
        this.listViewPerformance.HideSelection = false;
        this.listViewPerformance.Size = new System.Drawing.Size(720, 170);
        this.listViewPerformance.Columns.Add("Process", 700);
        this.listViewPorts.Name = "listViewPorts";
        this.listViewPorts.View = System.Windows.Forms.View.Details;
        this.listViewPorts.FullRowSelect = true;
        this.listViewPorts.HideSelection = false;
        this.listViewPorts.Size = new System.Drawing.Size(720, 170);
        this.listViewPorts.Columns.Add("Address", 240);
        this.listViewPorts.Columns.Add("Alias", 200);
        this.listViewPorts.Columns.Add("Rule", 260);
        this.listViewPrinters.Name = "listViewPrinters";
        this.listViewPrinters.View = System.Windows.Forms.View.Details;
        this.listViewPrinters.FullRowSelect = true;
        this.listViewPrinters.HideSelection = false;
        this.listViewPrinters.Size = new System.Drawing.Size(720, 170);
        this.listViewPrinters.Columns.Add("Name", 360);
        this.listViewPrinters.Columns.Add("Subscription", 340);
        this.listViewProcesses.Name = "listViewProcesses";
        this.listViewProcesses.View = System.Windows.Forms.View.Details;
        this.listViewProcesses.FullRowSelect = true;
        this.listViewProcesses.HideSelection = false;
        this.listViewProcesses.Size = new System.Drawing.Size(720, 170);
        this.listViewProcesses.Columns.Add("Path", 700);
        this.listViewScheduledTasks.Name = "listViewScheduledTasks";
        this.listViewScheduledTasks.View = System.Windows.Forms.View.Details;
        this.listViewScheduledTasks.FullRowSelect = true;
        this.listViewScheduledTasks.HideSelection = false;
        this.listViewScheduledTasks.Size = new System.Drawing.Size(720, 170);
        this.listViewScheduledTasks.Columns.Add("Name", 360);
        this.listViewScheduledTasks.Columns.Add("", 340);
        this.listViewScheduledTasks.CheckBoxes = true;
        this.listViewSecurity.Name = "listViewSecurity";
        this.listViewSecurity.View = System.Windows.Forms.View.Details;
        this.listViewSecurity.FullRowSelect = true;
        this.listViewSecurity.HideSelection = false;
        this.listViewSecurity.Size = new System.Drawing.Size(720, 170);
        this.listViewSecurity.Columns.Add("Name", 240);
        this.listViewSecurity.Columns.Add("Address", 460);
        this.listViewServices.Name = "listViewServices";
        this.listViewServices.View = System.Windows.Forms.View.Details;
        this.listViewServices.FullRowSelect = true;
        this.listViewServices.HideSelection = false;
        this.listViewServices.Size = new System.Drawing.Size(720, 170);
        this.listViewServices.Columns.Add("Name", 200);
        this.listViewServices.Columns.Add("Sources", 200);
        this.listViewServices.Columns.Add("Event types", 140);
        this.listViewServices.Columns.Add("Keywords", 160);
        this.listViewSoftware.Name = "listViewSoftware";
        this.listViewSoftware.View = System.Windows.Forms.View.Details;
        this.listViewSoftware.FullRowSelect = true;
        this.listViewSoftware.HideSelection = false;
        this.listViewSoftware.Size = new System.Drawing.Size(720, 170);
        this.listViewSoftware.Columns.Add("Notification", 700);
        this.listViewUpdates.Name = "listViewUpdates";
        this.listViewUpdates.View = System.Windows.Forms.View.Details;
        this.listViewUpdates.FullRowSelect = true;
        this.listViewUpdates.HideSelection = false;
        this.listViewUpdates.Size = new System.Drawing.Size(720, 170);
        this.listViewUpdates.Columns.Add("Server", 500);
        this.listViewUpdates.Columns.Add("Port", 200);
        this.listViewUsers.Name = "listViewUsers";
        this.listViewUsers.View = System.Windows.Forms.View.Details;
        this.listViewUsers.FullRowSelect = true;
        this.listViewUsers.HideSelection = false;
        this.listViewUsers.Size = new System.Drawing.Size(720, 170);
        this.listViewUsers.Columns.Add("Name", 360);
        this.listViewUsers.Columns.Add("", 340);
        this.listViewUsers.CheckBoxes = true;
        this.listViewWebSites.Name = "listViewWebSites";
        this.listViewWebSites.View = System.Windows.Forms.View.Details;
        this.listViewWebSites.FullRowSelect = true;
        this.listViewWebSites.HideSelection = false;
        this.listViewWebSites.Size = new System.Drawing.Size(720, 170);
        this.listViewWebSites.Columns.Add("Name", 360);
        this.listViewWebSites.Columns.Add("", 340);
        this.loginProviderFailedNotifyCheckBox.Name = "loginProviderFailedNotifyCheckBox";
        this.loginProviderFailedNotifyCheckBox.AutoSize = true;
        this.loginProviderFailedNotifyCheckBox.Text = "Login Provider Failed Notify Check Box";
        this.loginProviderFailedPriority.Name = "loginProviderFailedPriority";
        this.loginProviderFailedPriority.Width = 160;
        this.loginProviderMonitorCheckBox.Name = "loginProviderMonitorCheckBox";
        this.loginProviderMonitorCheckBox.AutoSize = true;
        this.loginProviderMonitorCheckBox.Text = "Login Provider Monitor Check Box";
        this.loginProviderPriority.Name = "loginProviderPriority";
        this.loginProviderPriority.Width = 160;
        this.loginProviderSuccessNotifyCheckBox.Name = "loginProviderSuccessNotifyCheckBox";
        this.loginProviderSuccessNotifyCheckBox.AutoSize = true;
        this.loginProviderSuccessNotifyCheckBox.Text = "Login Provider Success Notify Check Box";
        this.loginProviderSuccessPriority.Name = "loginProviderSuccessPriority";
        this.loginProviderSuccessPriority.Width = 160;
        this.longQueryTimeInput.Name = "longQueryTimeInput";
        this.longQueryTimeInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.longQueryTimeInput.Width = 120;
        this.longQueryTimePriority.Name = "longQueryTimePriority";
        this.longQueryTimePriority.Width = 160;
        this.lvMailboxes.Name = "lvMailboxes";
        this.lvMailboxes.View = System.Windows.Forms.View.Details;
        this.lvMailboxes.FullRowSelect = true;
        this.lvMailboxes.HideSelection = false;
        this.lvMailboxes.Size = new System.Drawing.Size(720, 170);
        this.lvMailboxes.Columns.Add("Name", 240);
        this.lvMailboxes.Columns.Add("Address", 300);
        this.lvMailboxes.Columns.Add("Size threshold", 160);
        this.monitorSqlServer.Name = "monitorSqlServer";
        this.monitorSqlServer.AutoSize = true;
        this.monitorSqlServer.Text = "Monitor Sql Server";
        this.monitorVMware.Name = "monitorVMware";
        this.monitorVMware.AutoSize = true;
        this.monitorVMware.Text = "Monitor V Mware";
        this.movePluginDownButton.Name = "movePluginDownButton";
        this.movePluginDownButton.AutoSize = true;
        this.movePluginDownButton.Text = "Move Plugin Down Button";
        this.movePluginUpButton.Name = "movePluginUpButton";
        this.movePluginUpButton.AutoSize = true;
        this.movePluginUpButton.Text = "Move Plugin Up Button";
        this.ndEmailAlert_SMTPPort.Name = "ndEmailAlert_SMTPPort";
        this.ndEmailAlert_SMTPPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.ndEmailAlert_SMTPPort.Width = 120;
        this.networkLimitSelector.Name = "networkLimitSelector";
        this.networkLimitSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.networkLimitSelector.Width = 200;
        this.networkLimitTextBox1.Name = "networkLimitTextBox1";
        this.networkLimitTextBox1.Width = 320;
        this.networkLimitTextBox2.Name = "networkLimitTextBox2";
        this.networkLimitTextBox2.Width = 320;
        this.notifyHighDatabaseSize.Name = "notifyHighDatabaseSize";
        this.notifyHighDatabaseSize.AutoSize = true;
        this.notifyHighDatabaseSize.Text = "Notify High Database Size";
        this.notifyLongQueryTime.Name = "notifyLongQueryTime";
        this.notifyLongQueryTime.AutoSize = true;
        this.notifyLongQueryTime.Text = "Notify Long Query Time";
        this.notifyOnMatch.Name = "notifyOnMatch";
        this.notifyOnMatch.AutoSize = true;
        this.notifyOnMatch.Text = "Notify On Match";
        this.notifyOnRecovery.Name = "notifyOnRecovery";
        this.notifyOnRecovery.AutoSize = true;
        this.notifyOnRecovery.Text = "Notify On Recovery";
        this.notifyQueryFilter.Name = "notifyQueryFilter";
        this.notifyQueryFilter.AutoSize = true;
        this.notifyQueryFilter.Text = "Notify Query Filter";
        this.nudExchangeMailboxQueueHigh.Name = "nudExchangeMailboxQueueHigh";
        this.nudExchangeMailboxQueueHigh.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.nudExchangeMailboxQueueHigh.Width = 120;
        this.numXenServerPort.Name = "numXenServerPort";
        this.numXenServerPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numXenServerPort.Width = 120;
        this.numericUpDownBelowCPUUsagePercentage.Name = "numericUpDownBelowCPUUsagePercentage";
        this.numericUpDownBelowCPUUsagePercentage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownBelowCPUUsagePercentage.Width = 120;
        this.numericUpDownBelowCPUUsageTimeInterval.Name = "numericUpDownBelowCPUUsageTimeInterval";
        this.numericUpDownBelowCPUUsageTimeInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownBelowCPUUsageTimeInterval.Width = 120;
        this.numericUpDownCPUUsagePercentage.Name = "numericUpDownCPUUsagePercentage";
        this.numericUpDownCPUUsagePercentage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownCPUUsagePercentage.Width = 120;
        this.numericUpDownCPUUsageTimeInterval.Name = "numericUpDownCPUUsageTimeInterval";
        this.numericUpDownCPUUsageTimeInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownCPUUsageTimeInterval.Width = 120;
        this.numericUpDownEmailServerPort.Name = "numericUpDownEmailServerPort";
        this.numericUpDownEmailServerPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownEmailServerPort.Width = 120;
        this.numericUpDownEventsPerPage.Name = "numericUpDownEventsPerPage";
        this.numericUpDownEventsPerPage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownEventsPerPage.Width = 120;
        this.numericUpDownLowMemoryPercentage.Name = "numericUpDownLowMemoryPercentage";
        this.numericUpDownLowMemoryPercentage.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownLowMemoryPercentage.Width = 120;
        this.numericUpDownLowMemoryTimeInterval.Name = "numericUpDownLowMemoryTimeInterval";
        this.numericUpDownLowMemoryTimeInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownLowMemoryTimeInterval.Width = 120;
        this.numericUpDownNotificationOnSSLCertificateExpirationDays.Name = "numericUpDownNotificationOnSSLCertificateExpirationDays";
        this.numericUpDownNotificationOnSSLCertificateExpirationDays.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownNotificationOnSSLCertificateExpirationDays.Width = 120;
        this.numericUpDownNotificationOnServiceStopMinutes.Name = "numericUpDownNotificationOnServiceStopMinutes";
        this.numericUpDownNotificationOnServiceStopMinutes.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownNotificationOnServiceStopMinutes.Width = 120;
        this.numericUpDownNotificationOnWebSiteNotAvailableMinutes.Name = "numericUpDownNotificationOnWebSiteNotAvailableMinutes";
        this.numericUpDownNotificationOnWebSiteNotAvailableMinutes.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownNotificationOnWebSiteNotAvailableMinutes.Width = 120;
        this.numericUpDownPortInterval.Name = "numericUpDownPortInterval";
        this.numericUpDownPortInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownPortInterval.Width = 120;
        this.numericUpDownProxyPort.Name = "numericUpDownProxyPort";
        this.numericUpDownProxyPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownProxyPort.Width = 120;
        this.numericUpDownSyslogPort.Name = "numericUpDownSyslogPort";
        this.numericUpDownSyslogPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownSyslogPort.Width = 120;
        this.numericUpDownSyslogReportCustomServerPort.Name = "numericUpDownSyslogReportCustomServerPort";
        this.numericUpDownSyslogReportCustomServerPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownSyslogReportCustomServerPort.Width = 120;
        this.numericUpDownSyslogReportIntervalMinutes.Name = "numericUpDownSyslogReportIntervalMinutes";
        this.numericUpDownSyslogReportIntervalMinutes.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownSyslogReportIntervalMinutes.Width = 120;
        this.numericUpDownWakeOnWANOverInternetPort.Name = "numericUpDownWakeOnWANOverInternetPort";
        this.numericUpDownWakeOnWANOverInternetPort.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.numericUpDownWakeOnWANOverInternetPort.Width = 120;
        this.pictureBoxLegacyOne.Name = "pictureBoxLegacyOne";
        this.pictureBoxLegacyOne.Size = new System.Drawing.Size(16, 16);
        this.pictureBoxLegacyThree.Name = "pictureBoxLegacyThree";
        this.pictureBoxLegacyThree.Size = new System.Drawing.Size(16, 16);
        this.pictureBoxLegacyTwo.Name = "pictureBoxLegacyTwo";
        this.pictureBoxLegacyTwo.Size = new System.Drawing.Size(16, 16);
        this.pingAdvancedControl1.Name = "pingAdvancedControl1";
        this.pingAdvancedControl1.Size = new System.Drawing.Size(720, 4);
        this.pingAdvancedControl2.Name = "pingAdvancedControl2";
        this.pingAdvancedControl2.Size = new System.Drawing.Size(720, 4);
        this.pingAdvancedControl3.Name = "pingAdvancedControl3";
        this.pingAdvancedControl3.Size = new System.Drawing.Size(720, 4);
        this.pingAdvancedControl4.Name = "pingAdvancedControl4";
        this.pingAdvancedControl4.Size = new System.Drawing.Size(720, 4);
        this.pluginList.Name = "pluginList";
        this.pluginList.View = System.Windows.Forms.View.Details;
        this.pluginList.FullRowSelect = true;
        this.pluginList.HideSelection = false;
        this.pluginList.Size = new System.Drawing.Size(720, 170);
        this.pluginList.Columns.Add("Name", 360);
        this.pluginList.Columns.Add("", 340);
        this.pnlExchangeOptions.Name = "pnlExchangeOptions";
        this.pnlExchangeOptions.Size = new System.Drawing.Size(720, 4);
        this.priorityComboBoxNotificationOnWindowsUpdates.Name = "priorityComboBoxNotificationOnWindowsUpdates";
        this.priorityComboBoxNotificationOnWindowsUpdates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.priorityComboBoxNotificationOnWindowsUpdates.Width = 200;
        this.priorityControlNotificationOnADUserLocked.Name = "priorityControlNotificationOnADUserLocked";
        this.priorityControlNotificationOnADUserLocked.Width = 160;
        this.priorityControlNotificationOnAntivirusDisabled.Name = "priorityControlNotificationOnAntivirusDisabled";
        this.priorityControlNotificationOnAntivirusDisabled.Width = 160;
        this.priorityControlNotificationOnAntivirusOutOfDate.Name = "priorityControlNotificationOnAntivirusOutOfDate";
        this.priorityControlNotificationOnAntivirusOutOfDate.Width = 160;
        this.priorityControlNotificationOnApplicationInstall.Name = "priorityControlNotificationOnApplicationInstall";
        this.priorityControlNotificationOnApplicationInstall.Width = 160;
        this.priorityControlNotificationOnApplicationUninstall.Name = "priorityControlNotificationOnApplicationUninstall";
        this.priorityControlNotificationOnApplicationUninstall.Width = 160;
        this.priorityControlNotificationOnBelowCPUUsage.Name = "priorityControlNotificationOnBelowCPUUsage";
        this.priorityControlNotificationOnBelowCPUUsage.Width = 160;
        this.priorityControlNotificationOnCPUUsage.Name = "priorityControlNotificationOnCPUUsage";
        this.priorityControlNotificationOnCPUUsage.Width = 160;
        this.priorityControlNotificationOnExchangeDatabaseDismounted.Name = "priorityControlNotificationOnExchangeDatabaseDismounted";
        this.priorityControlNotificationOnExchangeDatabaseDismounted.Width = 160;
        this.priorityControlNotificationOnExchangeDatabaseMounted.Name = "priorityControlNotificationOnExchangeDatabaseMounted";
        this.priorityControlNotificationOnExchangeDatabaseMounted.Width = 160;
        this.priorityControlNotificationOnExchangeHighQueueSize.Name = "priorityControlNotificationOnExchangeHighQueueSize";
        this.priorityControlNotificationOnExchangeHighQueueSize.Width = 160;
        this.priorityControlNotificationOnFirewallDisabled.Name = "priorityControlNotificationOnFirewallDisabled";
        this.priorityControlNotificationOnFirewallDisabled.Width = 160;
        this.priorityControlNotificationOnHyperVReplicationCritical.Name = "priorityControlNotificationOnHyperVReplicationCritical";
        this.priorityControlNotificationOnHyperVReplicationCritical.Width = 160;
        this.priorityControlNotificationOnHyperVReplicationWarning.Name = "priorityControlNotificationOnHyperVReplicationWarning";
        this.priorityControlNotificationOnHyperVReplicationWarning.Width = 160;
        this.priorityControlNotificationOnIISAppPoolStop.Name = "priorityControlNotificationOnIISAppPoolStop";
        this.priorityControlNotificationOnIISAppPoolStop.Width = 160;
        this.priorityControlNotificationOnIISWebSiteStop.Name = "priorityControlNotificationOnIISWebSiteStop";
        this.priorityControlNotificationOnIISWebSiteStop.Width = 160;
        this.priorityControlNotificationOnLowBattery.Name = "priorityControlNotificationOnLowBattery";
        this.priorityControlNotificationOnLowBattery.Width = 160;
        this.priorityControlNotificationOnLowMemory.Name = "priorityControlNotificationOnLowMemory";
        this.priorityControlNotificationOnLowMemory.Width = 160;
        this.priorityControlNotificationOnPortNotAccessible.Name = "priorityControlNotificationOnPortNotAccessible";
        this.priorityControlNotificationOnPortNotAccessible.Width = 160;
        this.priorityControlNotificationOnRebootRequired.Name = "priorityControlNotificationOnRebootRequired";
        this.priorityControlNotificationOnRebootRequired.Width = 160;
        this.priorityControlNotificationOnSMARTWarning.Name = "priorityControlNotificationOnSMARTWarning";
        this.priorityControlNotificationOnSMARTWarning.Width = 160;
        this.priorityControlNotificationOnSSLCertificateExpiration.Name = "priorityControlNotificationOnSSLCertificateExpiration";
        this.priorityControlNotificationOnSSLCertificateExpiration.Width = 160;
        this.priorityControlNotificationOnServiceStop.Name = "priorityControlNotificationOnServiceStop";
        this.priorityControlNotificationOnServiceStop.Width = 160;
        this.priorityControlNotificationOnShutDown.Name = "priorityControlNotificationOnShutDown";
        this.priorityControlNotificationOnShutDown.Width = 160;
        this.priorityControlNotificationOnStartUp.Name = "priorityControlNotificationOnStartUp";
        this.priorityControlNotificationOnStartUp.Width = 160;
        this.priorityControlNotificationOnSuspend.Name = "priorityControlNotificationOnSuspend";
        this.priorityControlNotificationOnSuspend.Width = 160;
        this.priorityControlNotificationOnUSBDeviceInsert.Name = "priorityControlNotificationOnUSBDeviceInsert";
        this.priorityControlNotificationOnUSBDeviceInsert.Width = 160;
        this.priorityControlNotificationOnUSBDeviceRemove.Name = "priorityControlNotificationOnUSBDeviceRemove";
        this.priorityControlNotificationOnUSBDeviceRemove.Width = 160;
        this.priorityControlNotificationOnUserLogin.Name = "priorityControlNotificationOnUserLogin";
        this.priorityControlNotificationOnUserLogin.Width = 160;
        this.priorityControlNotificationOnUserLogout.Name = "priorityControlNotificationOnUserLogout";
        this.priorityControlNotificationOnUserLogout.Width = 160;
        this.priorityControlNotificationOnWakeUp.Name = "priorityControlNotificationOnWakeUp";
        this.priorityControlNotificationOnWakeUp.Width = 160;
        this.priorityControlNotificationOnWebSiteNotAvailable.Name = "priorityControlNotificationOnWebSiteNotAvailable";
        this.priorityControlNotificationOnWebSiteNotAvailable.Width = 160;
        this.queryFilterList.Name = "queryFilterList";
        this.queryFilterList.View = System.Windows.Forms.View.Details;
        this.queryFilterList.FullRowSelect = true;
        this.queryFilterList.HideSelection = false;
        this.queryFilterList.Size = new System.Drawing.Size(720, 170);
        this.queryFilterList.Columns.Add("Name", 200);
        this.queryFilterList.Columns.Add("Query", 400);
        this.queryFilterList.Columns.Add("Conditions", 100);
        this.radioButtonCustomProxy.Name = "radioButtonCustomProxy";
        this.radioButtonCustomProxy.AutoSize = true;
        this.radioButtonCustomProxy.Text = "Custom Proxy";
        this.radioButtonErrorReportingDisabled.Name = "radioButtonErrorReportingDisabled";
        this.radioButtonErrorReportingDisabled.AutoSize = true;
        this.radioButtonErrorReportingDisabled.Text = "Error Reporting Disabled";
        this.radioButtonErrorReportingEnabled.Name = "radioButtonErrorReportingEnabled";
        this.radioButtonErrorReportingEnabled.AutoSize = true;
        this.radioButtonErrorReportingEnabled.Text = "Error Reporting Enabled";
        this.radioButtonImperial.Name = "radioButtonImperial";
        this.radioButtonImperial.AutoSize = true;
        this.radioButtonImperial.Text = "Imperial";
        this.radioButtonMetric.Name = "radioButtonMetric";
        this.radioButtonMetric.AutoSize = true;
        this.radioButtonMetric.Text = "Metric";
        this.radioButtonNoProxy.Name = "radioButtonNoProxy";
        this.radioButtonNoProxy.AutoSize = true;
        this.radioButtonNoProxy.Text = "No Proxy";
        this.radioButtonOptimizeCPU.Name = "radioButtonOptimizeCPU";
        this.radioButtonOptimizeCPU.AutoSize = true;
        this.radioButtonOptimizeCPU.Text = "Optimize CPU";
        this.radioButtonOptimizeMemory.Name = "radioButtonOptimizeMemory";
        this.radioButtonOptimizeMemory.AutoSize = true;
        this.radioButtonOptimizeMemory.Text = "Optimize Memory";
        this.radioButtonZendeskUseAPIToken.Name = "radioButtonZendeskUseAPIToken";
        this.radioButtonZendeskUseAPIToken.AutoSize = true;
        this.radioButtonZendeskUseAPIToken.Text = "Zendesk Use API Token";
        this.radioButtonZendeskUsePassword.Name = "radioButtonZendeskUsePassword";
        this.radioButtonZendeskUsePassword.AutoSize = true;
        this.radioButtonZendeskUsePassword.Text = "Zendesk Use Password";
        this.rbWebPageManual.Name = "rbWebPageManual";
        this.rbWebPageManual.AutoSize = true;
        this.rbWebPageManual.Text = "Web Page Manual";
        this.rbtnManualSourceWebBrowser.Name = "rbtnManualSourceWebBrowser";
        this.rbtnManualSourceWebBrowser.AutoSize = true;
        this.rbtnManualSourceWebBrowser.Text = "Manual Source Web Browser";
        this.rbutAlertsSMS_SMTPServer.Name = "rbutAlertsSMS_SMTPServer";
        this.rbutAlertsSMS_SMTPServer.AutoSize = true;
        this.rbutAlertsSMS_SMTPServer.Text = "Alerts SMS SMTP Server";
        this.rbutAlertsWebPageNotAuthenticated_Authenticated.Name = "rbutAlertsWebPageNotAuthenticated_Authenticated";
        this.rbutAlertsWebPageNotAuthenticated_Authenticated.AutoSize = true;
        this.rbutAlertsWebPageNotAuthenticated_Authenticated.Text = "Alerts Web Page Not Authenticated Authenticated";
        this.rbutEmailAlert_NoSSL.Name = "rbutEmailAlert_NoSSL";
        this.rbutEmailAlert_NoSSL.AutoSize = true;
        this.rbutEmailAlert_NoSSL.Text = "Email Alert No SSL";
        this.rbutEmailAlert_SSL.Name = "rbutEmailAlert_SSL";
        this.rbutEmailAlert_SSL.AutoSize = true;
        this.rbutEmailAlert_SSL.Text = "Email Alert SSL";
        this.rbutExchangeOnline.Name = "rbutExchangeOnline";
        this.rbutExchangeOnline.AutoSize = true;
        this.rbutExchangeOnline.Text = "Exchange Online";
        this.rbutExchange_Manual2007_2010.Name = "rbutExchange_Manual2007_2010";
        this.rbutExchange_Manual2007_2010.AutoSize = true;
        this.rbutExchange_Manual2007_2010.Text = "Exchange Manual2007 2010";
        this.rbutExchange_Manual2013.Name = "rbutExchange_Manual2013";
        this.rbutExchange_Manual2013.AutoSize = true;
        this.rbutExchange_Manual2013.Text = "Exchange Manual2013";
        this.remoteControlGroupBox.Name = "remoteControlGroupBox";
        this.remoteControlGroupBox.Text = "Remote Control Group Box";
        this.remoteControlGroupBox.Size = new System.Drawing.Size(720, 24);
        this.remoteControlOptionCheckBox.Name = "remoteControlOptionCheckBox";
        this.remoteControlOptionCheckBox.AutoSize = true;
        this.remoteControlOptionCheckBox.Text = "Remote Control Option Check Box";
        this.remoteControlOptionOneRadio.Name = "remoteControlOptionOneRadio";
        this.remoteControlOptionOneRadio.AutoSize = true;
        this.remoteControlOptionOneRadio.Text = "Remote Control Option One Radio";
        this.remoteControlOptionTwoRadio.Name = "remoteControlOptionTwoRadio";
        this.remoteControlOptionTwoRadio.AutoSize = true;
        this.remoteControlOptionTwoRadio.Text = "Remote Control Option Two Radio";
        this.remoteControlResetCheckBox.Name = "remoteControlResetCheckBox";
        this.remoteControlResetCheckBox.AutoSize = true;
        this.remoteControlResetCheckBox.Text = "Remote Control Reset Check Box";
        this.removeProcessButton.Name = "removeProcessButton";
        this.removeProcessButton.AutoSize = true;
        this.removeProcessButton.Text = "Remove Process Button";
        this.removeQueryFilterButton.Name = "removeQueryFilterButton";
        this.removeQueryFilterButton.AutoSize = true;
        this.removeQueryFilterButton.Text = "Remove Query Filter Button";
        this.rulesControl.Name = "rulesControl";
        this.rulesControl.Size = new System.Drawing.Size(720, 260);
        this.secureTextBoxEmailPassword.Name = "secureTextBoxEmailPassword";
        this.secureTextBoxEmailPassword.Width = 320;
        this.secureTextBoxPowerShellUserImpersonationPassword.Name = "secureTextBoxPowerShellUserImpersonationPassword";
        this.secureTextBoxPowerShellUserImpersonationPassword.Width = 320;
        this.secureTextBoxProxyPassword.Name = "secureTextBoxProxyPassword";
        this.secureTextBoxProxyPassword.Width = 320;
        this.secureTextBoxZendeskPassword.Name = "secureTextBoxZendeskPassword";
        this.secureTextBoxZendeskPassword.Width = 320;
        this.sendProcessNotifications.Name = "sendProcessNotifications";
        this.sendProcessNotifications.AutoSize = true;
        this.sendProcessNotifications.Text = "Send Process Notifications";
        this.serviceLimitSelector.Name = "serviceLimitSelector";
        this.serviceLimitSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.serviceLimitSelector.Width = 200;
        this.serviceLimitTextBox.Name = "serviceLimitTextBox";
        this.serviceLimitTextBox.Width = 320;
        this.showPluginInfoButton.Name = "showPluginInfoButton";
        this.showPluginInfoButton.AutoSize = true;
        this.showPluginInfoButton.Text = "Show Plugin Info Button";
        this.sqlDefaultInstanceOption.Name = "sqlDefaultInstanceOption";
        this.sqlDefaultInstanceOption.AutoSize = true;
        this.sqlDefaultInstanceOption.Text = "Sql Default Instance Option";
        this.sqlInstanceNameBox.Name = "sqlInstanceNameBox";
        this.sqlInstanceNameBox.Width = 320;
        this.sqlNamedInstanceOption.Name = "sqlNamedInstanceOption";
        this.sqlNamedInstanceOption.AutoSize = true;
        this.sqlNamedInstanceOption.Text = "Sql Named Instance Option";
        this.sqlPasswordBox.Name = "sqlPasswordBox";
        this.sqlPasswordBox.Width = 320;
        this.sqlServerGroup.Name = "sqlServerGroup";
        this.sqlServerGroup.Text = "Sql Server Group";
        this.sqlServerGroup.Size = new System.Drawing.Size(720, 24);
        this.sqlServerNameBox.Name = "sqlServerNameBox";
        this.sqlServerNameBox.Width = 320;
        this.sqlShowSystemDatabases.Name = "sqlShowSystemDatabases";
        this.sqlShowSystemDatabases.AutoSize = true;
        this.sqlShowSystemDatabases.Text = "Sql Show System Databases";
        this.sqlUsernameBox.Name = "sqlUsernameBox";
        this.sqlUsernameBox.Width = 320;
        this.sqlWindowsAuthentication.Name = "sqlWindowsAuthentication";
        this.sqlWindowsAuthentication.AutoSize = true;
        this.sqlWindowsAuthentication.Text = "Sql Windows Authentication";
        this.storageCraftFailedBackupPriority.Name = "storageCraftFailedBackupPriority";
        this.storageCraftFailedBackupPriority.Width = 160;
        this.storageCraftFailedBackupsCheckBox.Name = "storageCraftFailedBackupsCheckBox";
        this.storageCraftFailedBackupsCheckBox.AutoSize = true;
        this.storageCraftFailedBackupsCheckBox.Text = "Storage Craft Failed Backups Check Box";
        this.storageCraftFailedNotifyCheckBox.Name = "storageCraftFailedNotifyCheckBox";
        this.storageCraftFailedNotifyCheckBox.AutoSize = true;
        this.storageCraftFailedNotifyCheckBox.Text = "Storage Craft Failed Notify Check Box";
        this.storageCraftFailedNotifyPriority.Name = "storageCraftFailedNotifyPriority";
        this.storageCraftFailedNotifyPriority.Width = 160;
        this.storageCraftLicenseCheckBox.Name = "storageCraftLicenseCheckBox";
        this.storageCraftLicenseCheckBox.AutoSize = true;
        this.storageCraftLicenseCheckBox.Text = "Storage Craft License Check Box";
        this.storageCraftLicenseDaysInput.Name = "storageCraftLicenseDaysInput";
        this.storageCraftLicenseDaysInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.storageCraftLicenseDaysInput.Width = 120;
        this.storageCraftLicensePriority.Name = "storageCraftLicensePriority";
        this.storageCraftLicensePriority.Width = 160;
        this.storageCraftMonitorCheckBox.Name = "storageCraftMonitorCheckBox";
        this.storageCraftMonitorCheckBox.AutoSize = true;
        this.storageCraftMonitorCheckBox.Text = "Storage Craft Monitor Check Box";
        this.storageCraftSuccessBackupPriority.Name = "storageCraftSuccessBackupPriority";
        this.storageCraftSuccessBackupPriority.Width = 160;
        this.storageCraftSuccessBackupsCheckBox.Name = "storageCraftSuccessBackupsCheckBox";
        this.storageCraftSuccessBackupsCheckBox.AutoSize = true;
        this.storageCraftSuccessBackupsCheckBox.Text = "Storage Craft Success Backups Check Box";
        this.storageCraftSuccessNotifyCheckBox.Name = "storageCraftSuccessNotifyCheckBox";
        this.storageCraftSuccessNotifyCheckBox.AutoSize = true;
        this.storageCraftSuccessNotifyCheckBox.Text = "Storage Craft Success Notify Check Box";
        this.storageCraftSuccessNotifyPriority.Name = "storageCraftSuccessNotifyPriority";
        this.storageCraftSuccessNotifyPriority.Width = 160;
        this.tboxAlertsSMS_SMTPServer.Name = "tboxAlertsSMS_SMTPServer";
        this.tboxAlertsSMS_SMTPServer.Width = 320;
        this.tboxAlertsWebPageNotAuthenticated_Password.Name = "tboxAlertsWebPageNotAuthenticated_Password";
        this.tboxAlertsWebPageNotAuthenticated_Password.Width = 320;
        this.tboxAlertsWebPageNotAuthenticated_Username.Name = "tboxAlertsWebPageNotAuthenticated_Username";
        this.tboxAlertsWebPageNotAuthenticated_Username.Width = 320;
        this.tboxEmailAlert_From.Name = "tboxEmailAlert_From";
        this.tboxEmailAlert_From.Width = 320;
        this.tboxEmailAlert_FromAddress.Name = "tboxEmailAlert_FromAddress";
        this.tboxEmailAlert_FromAddress.Width = 320;
        this.tboxEmailAlert_Password.Name = "tboxEmailAlert_Password";
        this.tboxEmailAlert_Password.Width = 320;
        this.tboxEmailAlert_SMTPPort.Name = "tboxEmailAlert_SMTPPort";
        this.tboxEmailAlert_SMTPPort.Width = 320;
        this.tboxEmailAlert_SMTPServer.Name = "tboxEmailAlert_SMTPServer";
        this.tboxEmailAlert_SMTPServer.Width = 320;
        this.tboxEmailAlert_Username.Name = "tboxEmailAlert_Username";
        this.tboxEmailAlert_Username.Width = 320;
        this.textBoxAmazonAccessKeyID.Name = "textBoxAmazonAccessKeyID";
        this.textBoxAmazonAccessKeyID.Width = 320;
        this.textBoxAmazonSecretAccessKey.Name = "textBoxAmazonSecretAccessKey";
        this.textBoxAmazonSecretAccessKey.Width = 320;
        this.textBoxComputerName.Name = "textBoxComputerName";
        this.textBoxComputerName.Width = 320;
        this.textBoxDescription.Name = "textBoxDescription";
        this.textBoxDescription.Width = 320;
        this.textBoxEmailFrom.Name = "textBoxEmailFrom";
        this.textBoxEmailFrom.Width = 320;
        this.textBoxEmailServerAddress.Name = "textBoxEmailServerAddress";
        this.textBoxEmailServerAddress.Width = 320;
        this.textBoxEmailUsername.Name = "textBoxEmailUsername";
        this.textBoxEmailUsername.Width = 320;
        this.textBoxHostName.Name = "textBoxHostName";
        this.textBoxHostName.Width = 320;
        this.textBoxPagerDutyIncidentKey.Name = "textBoxPagerDutyIncidentKey";
        this.textBoxPagerDutyIncidentKey.Width = 320;
        this.textBoxPingServer.Name = "textBoxPingServer";
        this.textBoxPingServer.Width = 320;
        this.textBoxPowerShellUserImpersonationDomain.Name = "textBoxPowerShellUserImpersonationDomain";
        this.textBoxPowerShellUserImpersonationDomain.Width = 320;
        this.textBoxPowerShellUserImpersonationUsername.Name = "textBoxPowerShellUserImpersonationUsername";
        this.textBoxPowerShellUserImpersonationUsername.Width = 320;
        this.textBoxProxyServer.Name = "textBoxProxyServer";
        this.textBoxProxyServer.Width = 320;
        this.textBoxProxyUsername.Name = "textBoxProxyUsername";
        this.textBoxProxyUsername.Width = 320;
        this.textBoxServices.Name = "textBoxServices";
        this.textBoxServices.Width = 320;
        this.textBoxSyslogReportCustomServer.Name = "textBoxSyslogReportCustomServer";
        this.textBoxSyslogReportCustomServer.Width = 320;
        this.textBoxSyslogServer.Name = "textBoxSyslogServer";
        this.textBoxSyslogServer.Width = 320;
        this.textBoxVMwarePassword.Name = "textBoxVMwarePassword";
        this.textBoxVMwarePassword.Width = 320;
        this.textBoxVMwareUsername.Name = "textBoxVMwareUsername";
        this.textBoxVMwareUsername.Width = 320;
        this.textBoxWebsiteBanner.Name = "textBoxWebsiteBanner";
        this.textBoxWebsiteBanner.Width = 320;
        this.textBoxZendeskEmail.Name = "textBoxZendeskEmail";
        this.textBoxZendeskEmail.Width = 320;
        this.textBoxZendeskName.Name = "textBoxZendeskName";
        this.textBoxZendeskName.Width = 320;
        this.textBoxZendeskSubdomain.Name = "textBoxZendeskSubdomain";
        this.textBoxZendeskSubdomain.Width = 320;
        this.textBoxZendeskUsername.Name = "textBoxZendeskUsername";
        this.textBoxZendeskUsername.Width = 320;
        this.treeViewComponents.Name = "treeViewComponents";
        this.treeViewComponents.Size = new System.Drawing.Size(720, 200);
        this.treeViewComponents.CheckBoxes = true;
        this.tvwWebManual_Counters.Name = "tvwWebManual_Counters";
        this.tvwWebManual_Counters.Size = new System.Drawing.Size(720, 200);
        this.txtExchange_AdminPassword.Name = "txtExchange_AdminPassword";
        this.txtExchange_AdminPassword.Width = 320;
        this.txtExchange_AdminUsername.Name = "txtExchange_AdminUsername";
        this.txtExchange_AdminUsername.Width = 320;
        this.txtExchange_ServerName.Name = "txtExchange_ServerName";
        this.txtExchange_ServerName.Width = 320;
        this.txtWebPageManual_Source.Name = "txtWebPageManual_Source";
        this.txtWebPageManual_Source.Width = 320;
        this.txtXenServerUsername.Name = "txtXenServerUsername";
        this.txtXenServerUsername.Width = 320;
        this.txtXenserverName.Name = "txtXenserverName";
        this.txtXenserverName.Width = 320;
        this.useDefaultProxyRadio.Name = "useDefaultProxyRadio";
        this.useDefaultProxyRadio.AutoSize = true;
        this.useDefaultProxyRadio.Text = "Use Default Proxy Radio";
        this.vmwareGroup.Name = "vmwareGroup";
        this.vmwareGroup.Text = "Vmware Group";
        this.vmwareGroup.Size = new System.Drawing.Size(720, 24);
        this.wsusDownstreamCheckBox.Name = "wsusDownstreamCheckBox";
        this.wsusDownstreamCheckBox.AutoSize = true;
        this.wsusDownstreamCheckBox.Text = "Wsus Downstream Check Box";
        this.wsusGroupBox.Name = "wsusGroupBox";
        this.wsusGroupBox.Text = "Wsus Group Box";
        this.wsusGroupBox.Size = new System.Drawing.Size(720, 24);
        this.wsusMonitorCheckBox.Name = "wsusMonitorCheckBox";
        this.wsusMonitorCheckBox.AutoSize = true;
        this.wsusMonitorCheckBox.Text = "Wsus Monitor Check Box";
        this.wsusNotifyCheckBox.Name = "wsusNotifyCheckBox";
        this.wsusNotifyCheckBox.AutoSize = true;
        this.wsusNotifyCheckBox.Text = "Wsus Notify Check Box";
        this.wsusSyncPriority.Name = "wsusSyncPriority";
        this.wsusSyncPriority.Width = 160;
        this.xenServerPasswordTextBox.Name = "xenServerPasswordTextBox";
        this.xenServerPasswordTextBox.Width = 320;
        this.GroupBox_AdvancedAccountSettings.Size = new System.Drawing.Size(661, 116);
        this.RadioButton_UseCustomServerForMonitorInstall.Location = new System.Drawing.Point(10, 20);
        this.groupNameTextBox.Location = new System.Drawing.Point(10, 50);
        this.GroupBox_AdvancedAccountSettings.Controls.Add(this.RadioButton_UseCustomServerForMonitorInstall);
        this.GroupBox_AdvancedAccountSettings.Controls.Add(this.groupNameTextBox);
        this._siteStopPanel.AutoSize = true;
        this._siteStopPanel.Controls.Add(this.priorityControlNotificationOnIISWebSiteStop);
        this._poolStopPanel.AutoSize = true;
        this._poolStopPanel.Controls.Add(this.priorityControlNotificationOnIISAppPoolStop);
        this._hyperVCriticalReplicationStateAlertPanel.AutoSize = true;
        this._hyperVCriticalReplicationStateAlertPanel.Controls.Add(this.priorityControlNotificationOnHyperVReplicationCritical);
        this._hyperVWarnReplicationStateAlertPanel.AutoSize = true;
        this._hyperVWarnReplicationStateAlertPanel.Controls.Add(this.priorityControlNotificationOnHyperVReplicationWarning);
        this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlMain.Name = "tabControlMain";
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.Name = "mainTabControl";
        this.tabControlSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlSecondary.Name = "tabControlSecondary";
        this.tabPageGeneral.Name = "tabPageGeneral";
        this.tabPageGeneral.Text = "General";
        this.tabPageGeneral.UseVisualStyleBackColor = true;
        this.tabControlMain.TabPages.Add(this.tabPageGeneral);
        this.tabPageMonitoring.Name = "tabPageMonitoring";
        this.tabPageMonitoring.Text = "Monitoring";
        this.tabPageMonitoring.UseVisualStyleBackColor = true;
        this.tabControlMain.TabPages.Add(this.tabPageMonitoring);
        this.tabPageAdvanced.Name = "tabPageAdvanced";
        this.tabPageAdvanced.Text = "Advanced";
        this.tabPageAdvanced.UseVisualStyleBackColor = true;
        this.tabControlMain.TabPages.Add(this.tabPageAdvanced);
        this.tabPageFeatures.Name = "tabPageFeatures";
        this.tabPageFeatures.Text = "Features";
        this.tabPageFeatures.UseVisualStyleBackColor = true;
        this.tabControlMain.TabPages.Add(this.tabPageFeatures);
        this.tabPageStatus.Name = "tabPageStatus";
        this.tabPageStatus.Text = "About";
        this.tabPageStatus.UseVisualStyleBackColor = true;
        this.tabControlMain.TabPages.Add(this.tabPageStatus);
        this.tabPage10.Name = "tabPage10";
        this.tabPage10.Text = "Notifications";
        this.tabPage10.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage10);
        this.tabPage63.Name = "tabPage63";
        this.tabPage63.Text = "Power";
        this.tabPage63.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage63);
        this.tabPage18.Name = "tabPage18";
        this.tabPage18.Text = "CPU and memory";
        this.tabPage18.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage18);
        this.tabPage56.Name = "tabPage56";
        this.tabPage56.Text = "Disks";
        this.tabPage56.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage56);
        this.tabPage19.Name = "tabPage19";
        this.tabPage19.Text = "Network";
        this.tabPage19.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage19);
        this.tabPage61.Name = "tabPage61";
        this.tabPage61.Text = "Services";
        this.tabPage61.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage61);
        this.tabPage54.Name = "tabPage54";
        this.tabPage54.Text = "Scheduled tasks";
        this.tabPage54.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage54);
        this.tabPage12.Name = "tabPage12";
        this.tabPage12.Text = "Ports";
        this.tabPage12.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage12);
        this.tabPage02.Name = "tabPage02";
        this.tabPage02.Text = "Ping";
        this.tabPage02.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage02);
        this.tabPage08.Name = "tabPage08";
        this.tabPage08.Text = "Ping devices";
        this.tabPage08.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage08);
        this.tabPage11.Name = "tabPage11";
        this.tabPage11.Text = "Event log";
        this.tabPage11.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage11);
        this.tabPage09.Name = "tabPage09";
        this.tabPage09.Text = "Hardware";
        this.tabPage09.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage09);
        this.tabPage46.Name = "tabPage46";
        this.tabPage46.Text = "SSL certificates";
        this.tabPage46.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage46);
        this.tabPage35.Name = "tabPage35";
        this.tabPage35.Text = "Web sites";
        this.tabPage35.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage35);
        this.tabPage38.Name = "tabPage38";
        this.tabPage38.Text = "IIS";
        this.tabPage38.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage38);
        this.tabPage26.Name = "tabPage26";
        this.tabPage26.Text = "Active Directory";
        this.tabPage26.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage26);
        this.tabPage32.Name = "tabPage32";
        this.tabPage32.Text = "Exchange";
        this.tabPage32.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage32);
        this.tabPage34.Name = "tabPage34";
        this.tabPage34.Text = "Performance counters";
        this.tabPage34.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage34);
        this.tabPage22.Name = "tabPage22";
        this.tabPage22.Text = "Processes";
        this.tabPage22.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage22);
        this.tabPage37.Name = "tabPage37";
        this.tabPage37.Text = "SQL Server";
        this.tabPage37.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage37);
        this.tabPage57.Name = "tabPage57";
        this.tabPage57.Text = "File watch";
        this.tabPage57.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage57);
        this.tabPage60.Name = "tabPage60";
        this.tabPage60.Text = "SNMP";
        this.tabPage60.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage60);
        this.tabPage13.Name = "tabPage13";
        this.tabPage13.Text = "Windows services";
        this.tabPage13.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage13);
        this.tabPage20.Name = "tabPage20";
        this.tabPage20.Text = "SCOM";
        this.tabPage20.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage20);
        this.tabPage59.Name = "tabPage59";
        this.tabPage59.Text = "XenServer";
        this.tabPage59.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage59);
        this.tabPage06.Name = "tabPage06";
        this.tabPage06.Text = "Amazon";
        this.tabPage06.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage06);
        this.tabPage70.Name = "tabPage70";
        this.tabPage70.Text = "WSUS";
        this.tabPage70.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage70);
        this.tabPage64.Name = "tabPage64";
        this.tabPage64.Text = "Security center";
        this.tabPage64.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage64);
        this.tabPage14.Name = "tabPage14";
        this.tabPage14.Text = "Windows Server Backup";
        this.tabPage14.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage14);
        this.tabPage24.Name = "tabPage24";
        this.tabPage24.Text = "Hyper-V";
        this.tabPage24.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPage24);
        this._hyperVSettingsV1TabPage.Name = "_hyperVSettingsV1TabPage";
        this._hyperVSettingsV1TabPage.Text = "Hyper-V thresholds";
        this._hyperVSettingsV1TabPage.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this._hyperVSettingsV1TabPage);
        this.TabPage_VMware.Name = "TabPage_VMware";
        this.TabPage_VMware.Text = "VMware";
        this.TabPage_VMware.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.TabPage_VMware);
        this.tabPageAzureMonitor.Name = "tabPageAzureMonitor";
        this.tabPageAzureMonitor.Text = "Azure";
        this.tabPageAzureMonitor.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.tabPageAzureMonitor);
        this.eraTabPage.Name = "eraTabPage";
        this.eraTabPage.Text = "ERA";
        this.eraTabPage.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.eraTabPage);
        this.storageCraftTabPage.Name = "storageCraftTabPage";
        this.storageCraftTabPage.Text = "StorageCraft";
        this.storageCraftTabPage.UseVisualStyleBackColor = true;
        this.mainTabControl.TabPages.Add(this.storageCraftTabPage);
        this.any.Name = "any";
        this.any.Text = "Options";
        this.any.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.any);
        this.tabPageSecurity.Name = "tabPageSecurity";
        this.tabPageSecurity.Text = "Remote control";
        this.tabPageSecurity.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPageSecurity);
        this.tabPage55.Name = "tabPage55";
        this.tabPage55.Text = "E-mail";
        this.tabPage55.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage55);
        this.tabPage58.Name = "tabPage58";
        this.tabPage58.Text = "Syslog";
        this.tabPage58.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage58);
        this.tabPage67.Name = "tabPage67";
        this.tabPage67.Text = "PagerDuty";
        this.tabPage67.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage67);
        this.tabPage53.Name = "tabPage53";
        this.tabPage53.Text = "Zendesk";
        this.tabPage53.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage53);
        this.tabPage74.Name = "tabPage74";
        this.tabPage74.Text = "Proxy";
        this.tabPage74.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage74);
        this.tabPage65.Name = "tabPage65";
        this.tabPage65.Text = "Plug-ins";
        this.tabPage65.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage65);
        this.tabPage50.Name = "tabPage50";
        this.tabPage50.Text = "Rules";
        this.tabPage50.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage50);
        this.tabPage73.Name = "tabPage73";
        this.tabPage73.Text = "PowerShell";
        this.tabPage73.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage73);
        this.tabPage03.Name = "tabPage03";
        this.tabPage03.Text = "Files and remote";
        this.tabPage03.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage03);
        this.tabPage04.Name = "tabPage04";
        this.tabPage04.Text = "Page 04";
        this.tabPage04.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage04);
        this.tabPage16.Name = "tabPage16";
        this.tabPage16.Text = "Page 16";
        this.tabPage16.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage16);
        this.tabPage15.Name = "tabPage15";
        this.tabPage15.Text = "Page 15";
        this.tabPage15.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage15);
        this.tabPage39.Name = "tabPage39";
        this.tabPage39.Text = "Page 39";
        this.tabPage39.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage39);
        this.tabPage72.Name = "tabPage72";
        this.tabPage72.Text = "Page 72";
        this.tabPage72.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage72);
        this.tabPage69.Name = "tabPage69";
        this.tabPage69.Text = "Page 69";
        this.tabPage69.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage69);
        this.tabPage23.Name = "tabPage23";
        this.tabPage23.Text = "Page 23";
        this.tabPage23.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage23);
        this.tabPage31.Name = "tabPage31";
        this.tabPage31.Text = "Page 31";
        this.tabPage31.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage31);
        this.tabPage30.Name = "tabPage30";
        this.tabPage30.Text = "Page 30";
        this.tabPage30.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage30);
        this.tabPage42.Name = "tabPage42";
        this.tabPage42.Text = "Page 42";
        this.tabPage42.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage42);
        this.tabPage41.Name = "tabPage41";
        this.tabPage41.Text = "Page 41";
        this.tabPage41.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage41);
        this.tabPage49.Name = "tabPage49";
        this.tabPage49.Text = "Page 49";
        this.tabPage49.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage49);
        this.tabPage33.Name = "tabPage33";
        this.tabPage33.Text = "Page 33";
        this.tabPage33.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage33);
        this.tabPage28.Name = "tabPage28";
        this.tabPage28.Text = "Page 28";
        this.tabPage28.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage28);
        this.tabPage29.Name = "tabPage29";
        this.tabPage29.Text = "Page 29";
        this.tabPage29.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage29);
        this.tabPage25.Name = "tabPage25";
        this.tabPage25.Text = "Page 25";
        this.tabPage25.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage25);
        this.tabPage44.Name = "tabPage44";
        this.tabPage44.Text = "Page 44";
        this.tabPage44.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage44);
        this.tabPage45.Name = "tabPage45";
        this.tabPage45.Text = "Page 45";
        this.tabPage45.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage45);
        this.tabPage48.Name = "tabPage48";
        this.tabPage48.Text = "Page 48";
        this.tabPage48.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage48);
        this.tabPage51.Name = "tabPage51";
        this.tabPage51.Text = "Page 51";
        this.tabPage51.UseVisualStyleBackColor = true;
        this.tabControlSecondary.TabPages.Add(this.tabPage51);
        this.mainTabControl.Multiline = true;
        this.tabControlSecondary.Multiline = true;
        this.tabPageMonitoring.Controls.Add(this.mainTabControl);
        this.tabPageAdvanced.Controls.Add(this.tabControlSecondary);
        this.tabPageGeneral.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Computer Name"),
            this.textBoxComputerName,
            this.labelHeading,
            this.labelNote,
            this.labelServerTitle,
            this.labelServerText,
            this.labelDescription,
            this.labelStatusText,
            this.labelRetry,
            this.labelTimeout,
            this.labelUsernameHint,
            this.labelTokenHint,
            this.labelPasswordHint,
            this.labelWarning,
            this.linkLegacySetup,
            this.linkLegacyConfig,
            this.linkLegacyLogs,
            this.pictureBoxLegacyOne,
            this.pictureBoxLegacyTwo,
            this.pictureBoxLegacyThree,
            NewCaption("Page Host Text Box"),
            this.PageHostTextBox,
            this.GroupBox_AdvancedAccountSettings,
            this._outerPanelAlert,
            this._outerPanelDefault,
            this._hyperlbAdvancedEditor,
            this._explicationInfoLabel,
            NewCaption("Host Name"),
            this.textBoxHostName,
        }));
        this.tabPageFeatures.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Age"),
            this.age,
        }));
        this.tabPageStatus.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.linkSupportEmail,
            this.linkWebsite,
            this.labelCopyright,
            this.labelCopyrightSecondary,
            this.labelVersion,
            this.linkDocumentationLink,
            this.linkHelpLink,
        }));
        this.tabPage10.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnSuspend,
            this.priorityControlNotificationOnSuspend,
            this.checkBoxSendNotificationOnWakeUp,
            this.priorityControlNotificationOnWakeUp,
            this.checkBoxSendNotificationOnLowBattery,
            this.priorityControlNotificationOnLowBattery,
            this.checkBoxSendNotificationOnStartUp,
            this.priorityControlNotificationOnStartUp,
            this.checkBoxSendNotificationOnShutDown,
            this.priorityControlNotificationOnShutDown,
            this.checkBoxSendNotificationOnUserLogin,
            this.priorityControlNotificationOnUserLogin,
            this.checkBoxSendNotificationOnUserLogout,
            this.priorityControlNotificationOnUserLogout,
        }));
        this.tabPage63.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxEnableLogin,
            this.checkBoxEnableLock,
            this.checkBoxEnableLogoff,
            this.checkBoxEnableRestart,
            this.checkBoxEnableShutDown,
            this.checkBoxEnablePowerOff,
            this.checkBoxEnableSuspend,
            this.checkBoxEnableHibernate,
            this.checkBoxForceLogoff,
            this.checkBoxForceRestart,
            this.checkBoxForceShutDown,
            this.checkBoxForcePowerOff,
            this.checkBoxForceSuspend,
            this.checkBoxForceHibernate,
        }));
        this.tabPage18.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnLowMemory,
            this.priorityControlNotificationOnLowMemory,
            NewCaption("Low Memory Percentage"),
            this.numericUpDownLowMemoryPercentage,
            NewCaption("Low Memory Time Interval"),
            this.numericUpDownLowMemoryTimeInterval,
            this.checkBoxSendNotificationOnCPUUsage,
            this.priorityControlNotificationOnCPUUsage,
            NewCaption("CPU Usage Percentage"),
            this.numericUpDownCPUUsagePercentage,
            NewCaption("CPU Usage Time Interval"),
            this.numericUpDownCPUUsageTimeInterval,
            this.checkBoxSendNotificationOnBelowCPUUsage,
            this.priorityControlNotificationOnBelowCPUUsage,
            NewCaption("Below CPU Usage Percentage"),
            this.numericUpDownBelowCPUUsagePercentage,
            NewCaption("Below CPU Usage Time Interval"),
            this.numericUpDownBelowCPUUsageTimeInterval,
            this.radioButtonOptimizeMemory,
            this.radioButtonOptimizeCPU,
        }));
        this.tabPage56.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnLowHDDSpace,
            this.checkBoxDisableHardDiskMonitoring,
            this.checkBoxSendNotificationOnSMARTWarning,
            this.priorityControlNotificationOnSMARTWarning,
            NewCaption("Hard Drive Limit Text Box1"),
            this.hardDriveLimitTextBox1,
            this.checkBoxHardDriveLimit,
            NewCaption("Hard Drive Limit Text Box2"),
            this.hardDriveLimitTextBox2,
            NewCaption("Hard Drive Limit Selector"),
            this.hardDriveLimitSelector,
            NewCaption("Network Limit Text Box1"),
            this.networkLimitTextBox1,
            this.checkBoxNetworkLimit,
            NewCaption("Network Limit Text Box2"),
            this.networkLimitTextBox2,
            NewCaption("Network Limit Selector"),
            this.networkLimitSelector,
            NewCaption("Disks"),
            this.listViewHardware,
            this._buttonAddLimit,
            this._buttonRemoveLimit,
            this._buttonEditLimit,
            NewCaption("Service Limit Text Box"),
            this.serviceLimitTextBox,
            this.checkBoxServiceLimit,
            NewCaption("Service Limit Selector"),
            this.serviceLimitSelector,
        }));
        this.tabPage19.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationWhenOffline,
            this.checkBoxSendNotificationWhenIPChanged,
            NewCaption("Main"),
            this.listViewMain,
        }));
        this.tabPage61.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Notification On Service Stop Minutes"),
            this.numericUpDownNotificationOnServiceStopMinutes,
            this.priorityControlNotificationOnServiceStop,
            NewCaption("Accounts"),
            this.listViewAccounts,
            this.labelServiceCount,
        }));
        this.tabPage54.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Users"),
            this.listViewUsers,
            this.labelTaskCount,
        }));
        this.tabPage12.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnPortNotAccessible,
            this.priorityControlNotificationOnPortNotAccessible,
            NewCaption("Port Interval"),
            this.numericUpDownPortInterval,
            NewCaption("Ports"),
            this.listViewCertificates,
            this._buttonEditPort,
            this._buttonRemovePort,
            this._buttonPortMoveUp,
            this._buttonPortMoveDown,
            this.buttonAddPort,
        }));
        this.tabPage02.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxMonitorPing,
            NewCaption("Ping Server"),
            this.textBoxPingServer,
            this.checkBoxAdvancedPingOptions,
        }));
        this.tabPage08.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnDevicesPingResponses,
            NewCaption("Ping devices"),
            this.listViewPorts,
            this.pingAdvancedControl1,
            this.pingAdvancedControl2,
            this.pingAdvancedControl3,
            this.pingAdvancedControl4,
            this.groupBoxPingDevicesOptions,
            this.btnPingDevicesEdit,
            this.btnPingDevicesDelete,
            this.btnPingDevicesMoveUp,
            this.btnPingDevicesMoveDown,
            this.btnPingDevicesExport,
            this.btnPingDevicesImport,
            this.buttonAddPingResponse,
        }));
        this.tabPage11.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnEventLogFilters,
            NewCaption("Event log"),
            this.listViewServices,
            this._buttonEventLogDetails,
            this._btnEvLogRemove,
            this._btnEventFilterEdit,
            this.buttonExportEventLogFilters,
            this.buttonImportEventLogFilters,
        }));
        this.tabPage09.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.radioButtonMetric,
            this.radioButtonImperial,
            this.checkBoxHardwareHistory,
            this.checkBoxSendNotificationOnUnauthorizedHardware,
            NewCaption("Hardware"),
            this.listViewNetwork,
            this._temperatureCheckBox,
            this._buttonHardAdd,
            this._enableMonitorHardStats,
            this._btnHardConfig,
            this._buttonHardDelete,
            this.buttonHardwareRefresh,
        }));
        this.tabPage46.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnSSLCertificateExpiration,
            this.priorityControlNotificationOnSSLCertificateExpiration,
            NewCaption("Notification On SSL Certificate Expiration Days"),
            this.numericUpDownNotificationOnSSLCertificateExpirationDays,
            NewCaption("SSL certificates"),
            this.listViewUpdates,
            this.btnEditService,
            this.btnDeleteService,
            this.buttonAddSslCertificate,
        }));
        this.tabPage35.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Web sites"),
            this.listViewSecurity,
            this.btnConfigureWebUrlEdit,
            this.btnConfigureWebUrlDelete,
            this.buttonAddUrl,
        }));
        this.tabPage38.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnWebSiteNotAvailable,
            this.priorityControlNotificationOnWebSiteNotAvailable,
            NewCaption("Notification On Web Site Not Available Minutes"),
            this.numericUpDownNotificationOnWebSiteNotAvailableMinutes,
            NewCaption("App Pools"),
            this.listViewAppPools,
            NewCaption("Web Sites"),
            this.listViewWebSites,
            this.checkBoxMonitorIis,
            this.checkBoxNotifySiteStop,
            this.checkBoxNotifyPoolStop,
            this.labelIisVersion,
            this._monitorIISServices,
            this._checkMonitorIISServices,
            this._siteStopPanel,
            this._poolStopPanel,
            NewCaption("Website Banner"),
            this.textBoxWebsiteBanner,
            this.checkBoxWebsiteBanner,
            this.groupBoxWebsiteBanner,
        }));
        this.tabPage26.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.priorityControlNotificationOnADUserLocked,
            NewCaption("Disks"),
            this.listViewDisks,
            this._enableMonitorAD,
            this._runAdLockCheck,
            this._chkBoxRequireChangePwd,
            this._gridAdLockAtt,
            this._gridForestDomainInfo,
        }));
        this.tabPage32.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.priorityControlNotificationOnExchangeDatabaseMounted,
            this.priorityControlNotificationOnExchangeDatabaseDismounted,
            this.priorityControlNotificationOnExchangeHighQueueSize,
            this.chkbxExchangeMonitor,
            NewCaption("Email Alert SMTP Port"),
            this.tboxEmailAlert_SMTPPort,
            this.rbutEmailAlert_NoSSL,
            NewCaption("Alerts SMS SMTP Server"),
            this.tboxAlertsSMS_SMTPServer,
            this.rbutAlertsSMS_SMTPServer,
            NewCaption("Alerts Web Page Not Authenticated Password"),
            this.tboxAlertsWebPageNotAuthenticated_Password,
            this.rbutAlertsWebPageNotAuthenticated_Authenticated,
            NewCaption("Email Alert From"),
            this.tboxEmailAlert_From,
            NewCaption("Email Alert SMTP Server"),
            this.tboxEmailAlert_SMTPServer,
            NewCaption("Email Alert SMTP Port"),
            this.ndEmailAlert_SMTPPort,
            this.rbutEmailAlert_SSL,
            NewCaption("Email Alert Username"),
            this.tboxEmailAlert_Username,
            NewCaption("Email Alert Password"),
            this.tboxEmailAlert_Password,
            NewCaption("Email Alert From Address"),
            this.tboxEmailAlert_FromAddress,
            this.rbutExchange_Manual2007_2010,
            this.rbutExchange_Manual2013,
            this.rbutExchangeOnline,
            NewCaption("Exchange Admin Username"),
            this.txtExchange_AdminUsername,
            NewCaption("Exchange Admin Password"),
            this.txtExchange_AdminPassword,
            this.chkExchangeWarnMailboxDismounted,
            this.chkExchangeWarnMailboxMounted,
            this.chkExchangeWarnMailboxQueueHigh,
            this.chkExchangeMonitorMailboxes,
            NewCaption("Exchange Mailbox Queue High"),
            this.nudExchangeMailboxQueueHigh,
            this.lblExchange_ServerText,
            NewCaption("Exchange Server Name"),
            this.txtExchange_ServerName,
            this.pnlExchangeOptions,
            this.lblExchange_AdminUsername,
            this.lblExchange_AdminPassword,
            this.lblWarnExchangeMailboxQueueHigh,
            NewCaption("Mailboxes"),
            this.lvMailboxes,
            this.lblMonitoredMailboxes,
            this.btnExchangeMonitoringMailboxEdit,
            this.btnExchangeMonitoringMailboxRemove,
            NewCaption("Web Page Manual Source"),
            this.txtWebPageManual_Source,
            this.rbWebPageManual,
            NewCaption("Alerts Web Page Not Authenticated Username"),
            this.tboxAlertsWebPageNotAuthenticated_Username,
            this.rbtnManualSourceWebBrowser,
            this.buttonAddMonitoredMailbox,
            this.buttonExportMailboxes,
            this.buttonImportMailboxes,
            this.buttonSendTestEmail,
            this.buttonTestExchangeConnection,
        }));
        this.tabPage34.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.chbKeepPerformanceCountersHistory,
            NewCaption("Performance counters"),
            this.tvwWebManual_Counters,
            NewCaption("Counter Condition List"),
            this.counterConditionList,
            this.chkbxCounterConditions,
            this.lblWebManual_PerfConditions,
            this.lblWebManual_PerfCounters,
            this.btnWebManual_RemoveCounterCond,
            this.buttonAddCounterCondition,
            this.buttonAddPerformanceCounter,
            this.buttonDeselectAllCounters,
            this.buttonEditCondition,
            this.buttonExportCounterConditions,
            this.buttonImportCounterConditions,
            this.buttonRemoveCounterNode,
            this.buttonSelectAllCounters,
        }));
        this.tabPage22.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.notifyOnMatch,
            this.notifyOnRecovery,
            NewCaption("Processes"),
            this.listViewPerformance,
            this.sendProcessNotifications,
            this.btnProcessMonitoringConditionAdd,
            this.btnProcessMonitoringConditionEdit,
            this.btnProcessMonitoringConditionRemove,
            this.editProcessButton,
            this.removeProcessButton,
        }));
        this.tabPage37.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.longQueryTimePriority,
            this.highDatabaseSizePriority,
            this.monitorSqlServer,
            NewCaption("Sql Server Name Box"),
            this.sqlServerNameBox,
            this.sqlDefaultInstanceOption,
            this.sqlNamedInstanceOption,
            NewCaption("Sql Instance Name Box"),
            this.sqlInstanceNameBox,
            this.sqlWindowsAuthentication,
            NewCaption("Sql Username Box"),
            this.sqlUsernameBox,
            NewCaption("Sql Password Box"),
            this.sqlPasswordBox,
            this.sqlShowSystemDatabases,
            this.notifyLongQueryTime,
            this.notifyHighDatabaseSize,
            this.notifyQueryFilter,
            NewCaption("Long Query Time Input"),
            this.longQueryTimeInput,
            NewCaption("High Database Size Input"),
            this.highDatabaseSizeInput,
            this.sqlServerGroup,
            NewCaption("Query Filter List"),
            this.queryFilterList,
            this.addQueryFilterButton,
            this.editQueryFilterButton,
            this.removeQueryFilterButton,
            this.buttonExportSqlQueries,
            this.buttonImportSqlQueries,
            this.buttonMoveSqlQueryDown,
            this.buttonMoveSqlQueryUp,
            this.buttonTestSqlConnection,
        }));
        this.tabPage57.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.chbSendFileWatchNotifications,
            NewCaption("File watch"),
            this.listViewProcesses,
            this.buttonCreateFileWatch,
            this._updateServicesButton,
            this._removeServicesButton,
        }));
        this.tabPage60.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("SNMP"),
            this.listViewSoftware,
            NewCaption("Components"),
            this.treeViewComponents,
            this._monitorSNMPCheckBox,
            this._sendSNMPNotificationsCheckBox,
            this._snmpBottomPanel,
            this._addSNMPNotificationButton,
            this._editSNMPNotificationButton,
            this._removeSNMPNotificationButton,
            this.buttonManageSNMPAgents,
        }));
        this.tabPage13.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this._notifyWhenServicesChangeCheckBox,
            NewCaption("Scheduled Tasks"),
            this.listViewScheduledTasks,
            this._excludeServicesCheckBox,
            NewCaption("Services Description Text Box"),
            this._servicesDescriptionTextBox,
        }));
        this.tabPage20.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this._monitorSCOMCheckBox,
            NewCaption("Domain Text Box"),
            this._domainTextBox,
            this._usingWindowsAuthenticationCheckBox,
            NewCaption("Name Text Box"),
            this._nameTextBox,
            NewCaption("Password Text Box"),
            this._passwordTextBox,
            NewCaption("Server Text Box"),
            this._serverTextBox,
            this._scomSettingsPanel,
            this.buttonTestSCOMConnection,
        }));
        this.tabPage59.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxXenServer,
            this.groupBoxXenServerSettings,
            NewCaption("Xenserver Name"),
            this.txtXenserverName,
            NewCaption("Num Xen Server Port"),
            this.numXenServerPort,
            NewCaption("Xen Server Username"),
            this.txtXenServerUsername,
            NewCaption("Xen Server Password Text Box"),
            this.xenServerPasswordTextBox,
            this.buttonTestXenServerConnection,
        }));
        this.tabPage06.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxAmazon,
            NewCaption("Amazon Access Key ID"),
            this.textBoxAmazonAccessKeyID,
            NewCaption("Amazon Secret Access Key"),
            this.textBoxAmazonSecretAccessKey,
            this.groupAmazonAccessKeys,
            this.buttonObtainCollectorId,
            this.buttonTestAmazonConnection,
            this.linkObtainKeyLink,
            this.linkUpdateAccessIdLink,
        }));
        this.tabPage70.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.wsusMonitorCheckBox,
            this.wsusDownstreamCheckBox,
            this.wsusNotifyCheckBox,
            this.wsusSyncPriority,
            this.wsusGroupBox,
            this.buttonWsusSetup,
        }));
        this.tabPage64.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxSendNotificationOnWindowsUpdates,
            NewCaption("Windows Updates"),
            this.comboBoxWindowsUpdates,
            this.checkBoxSendNotificationOnApplicationInstall,
            this.priorityControlNotificationOnApplicationInstall,
            this.checkBoxSendNotificationOnApplicationUninstall,
            this.priorityControlNotificationOnApplicationUninstall,
            this.checkBoxSendNotificationOnUSBDeviceInsert,
            this.priorityControlNotificationOnUSBDeviceInsert,
            this.checkBoxSendNotificationOnUSBDeviceRemove,
            this.priorityControlNotificationOnUSBDeviceRemove,
            this.checkBoxSendNotificationOnRebootRequired,
            this.priorityControlNotificationOnRebootRequired,
            this.checkBoxSendNotificationOnFirewallDisabled,
            this.priorityControlNotificationOnFirewallDisabled,
            this.checkBoxSendNotificationOnAntivirusDisabled,
            this.priorityControlNotificationOnAntivirusDisabled,
            this.checkBoxSendNotificationOnAntivirusOutOfDate,
            this.priorityControlNotificationOnAntivirusOutOfDate,
            NewCaption("Notification On Windows Updates"),
            this.priorityComboBoxNotificationOnWindowsUpdates,
            NewCaption("Priority Send Notification On Windows Updates"),
            this.cbPrioritySendNotificationOnWindowsUpdates,
        }));
        this.tabPage14.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this._monitorWindowsServerBackupCheckBox,
            this.loginProviderFailedNotifyCheckBox,
            this.loginProviderFailedPriority,
            this.loginProviderPriority,
            this.loginProviderSuccessNotifyCheckBox,
            this.loginProviderSuccessPriority,
            this._windowsServerBackupSettingsTableLayoutPanel,
            this._wsbCheckRequirementsButton,
            this.loginProviderMonitorCheckBox,
        }));
        this.tabPage24.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this._monitorHyperVCheckbox,
            this._criticalOnReplicationCheckBox,
            this._warningOnReplicationCheckBox,
            this._hyperVCriticalReplicationStateAlertPanel,
            this._hyperVWarnReplicationStateAlertPanel,
        }));
        this._hyperVSettingsV1TabPage.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this._v1Panel,
            this._activeProcessMonitoringPanel,
            this._activeProcessesCheckBox,
            this._warningCPUPanel,
            this._cpuWarningCheckBox,
            this._minDiskPanel,
            this._minimumDiskFreePercentCheckBox,
            this._maxDiskSpacelPanel,
            this._maximumDiskSpaceUsedMBCheckBox,
            this._driveSizePanel,
            this._minimumDriveSizeMBCheckBox,
            this._percentageFreePanel,
            this._percentageFreeDiskSpaceCheckBox,
            this._mbFreePanel,
            this._mbFreeDiskSpaceCheckBox,
            this._criticalCPUPanel,
            NewCaption("Critical Minutes Up Down"),
            this._criticalMinutesUpDown,
            this._cpuCriticalCheckBox,
            this._alwaysCheckDriveSizePanel,
            this._alwaysCheckMinimumDriveSizeCheckBox,
            this._maxProcTimeToRunWarningPanel,
            this._maximumTimeToRunWarningCheckBox,
            this._maxProcTimeToRunCriticalPanel,
            this._maximumTimeToRunCriticalCheckBox,
            this._memoryFreePanel,
            this._minimumMemoryFreeCheckBox,
            this._minimumMemoryAvailablePanel,
            this._minimumMemoryAvailableCheckBox,
            this._maxMemoryUsedPanel,
            this._maximumMemoryUsedMBCheckBox,
            this._minPagePanel,
            this._minimumPageFilePagesUsedPerSecondCheckBox,
            this._pagesFreePanel,
            this._pagesFreeCheckBox,
            this._cpuFreePanel,
            this._minimumCPUFreeCheckBox,
            this._minimumCPUAvailablePanel,
            this._minimumCPUAvailableCheckBox,
            this._maxCpuUsedPanel,
            this._maximumCPUUsedCheckBox,
            this._minimumMBReadsPanel,
            this._minimumDiskMBReadsPerSecondCheckBox,
        }));
        this.TabPage_VMware.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.monitorVMware,
            NewCaption("Text Box V Mware Server"),
            this.TextBox_VMwareServer,
            NewCaption("Text Box V Mware Server Login"),
            this.TextBox_VMwareServerLogin,
            NewCaption("Text Box V Mware Server Password"),
            this.TextBox_VMwareServerPassword,
            this.CheckBox_EnableLiveViewForVMware,
            this.vmwareGroup,
            NewCaption("V Mware Username"),
            this.textBoxVMwareUsername,
            NewCaption("V Mware Password"),
            this.textBoxVMwarePassword,
            this.groupVMwareSendVirtualCenterEmails,
            this.groupVMwareESXiHosts,
            this.checkBoxVMwareVirtualCenter,
            this.groupVMwareVirtualMachineStatus,
            NewCaption("Services"),
            this.textBoxServices,
            this.checkBoxServices,
            this.groupBoxServices,
            this.buttonTestVMwareConnection,
        }));
        this.tabPageAzureMonitor.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Azure"),
            this.listViewPrinters,
            this.checkBoxAzure,
            this.groupBoxAzureAppSettings,
            this.btnAzureMonitorEdit,
            this.btnAzureMonitorDelete,
            this.buttonAddAzureSubscription,
        }));
        this.eraTabPage.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.eraMonitorCheckBox,
            this.eraFailedNotifyCheckBox,
            this.eraFailedPriority,
            this.eraSuccessNotifyCheckBox,
            this.eraSuccessPriority,
            NewCaption("Era Server Text Box"),
            this.eraServerTextBox,
            this.eraWindowsAuthCheckBox,
            NewCaption("Era Domain Text Box"),
            this.eraDomainTextBox,
            NewCaption("Era Username Text Box"),
            this.eraUsernameTextBox,
            NewCaption("Era Password Text Box"),
            this.eraPasswordTextBox,
            NewCaption("Era Port Input"),
            this.eraPortInput,
            this.eraThreatNotifyCheckBox,
            this.eraThreatPriority,
            this.eraGroupBox,
            this.buttonEraSetup,
            this.buttonEraTest,
            this.buttonEraTestLink,
        }));
        this.storageCraftTabPage.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.storageCraftFailedNotifyCheckBox,
            this.storageCraftFailedNotifyPriority,
            this.storageCraftSuccessNotifyCheckBox,
            this.storageCraftSuccessNotifyPriority,
            this.storageCraftMonitorCheckBox,
            this.storageCraftFailedBackupsCheckBox,
            this.storageCraftFailedBackupPriority,
            this.storageCraftSuccessBackupsCheckBox,
            this.storageCraftSuccessBackupPriority,
            this.storageCraftLicenseCheckBox,
            this.storageCraftLicensePriority,
            NewCaption("Storage Craft License Days Input"),
            this.storageCraftLicenseDaysInput,
            this.buttonStorageCraftSetup,
        }));
        this.any.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxGeneralOptions,
            NewCaption("Events Per Page"),
            this.numericUpDownEventsPerPage,
            this.checkBoxWakeOnWANOverInternet,
            NewCaption("Wake On WAN Over Internet Port"),
            this.numericUpDownWakeOnWANOverInternetPort,
            NewCaption("Date Time Picker Maintenance Schedule"),
            this.dateTimePickerMaintenanceSchedule,
            this.checkBoxAutoUpdate,
            this.radioButtonErrorReportingEnabled,
            this.radioButtonErrorReportingDisabled,
            this._checkboxFullAccessMode,
            this.buttonResetDebugLog,
            this.buttonToggleMaintenance,
            this.linkExportConfiguration,
            this.linkImportConfiguration,
        }));
        this.tabPageSecurity.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxHideWindow,
            this.remoteControlOptionCheckBox,
            this.remoteControlOptionOneRadio,
            this.remoteControlOptionTwoRadio,
            this.checkBoxEnableLiveScreen,
            this.checkBoxEnableUserChat,
            this.checkBoxEnableSupportRequest,
            this.checkBoxRemoteControlAllowDisable,
            this.checkBoxEnableSystemTrayIcon,
            this.remoteControlResetCheckBox,
            this.chbEnableWebCam,
            this.remoteControlGroupBox,
        }));
        this.tabPage55.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            NewCaption("Email Server Address"),
            this.textBoxEmailServerAddress,
            NewCaption("Email Server Port"),
            this.numericUpDownEmailServerPort,
            this.checkBoxEmailUseSSL,
            NewCaption("Email Username"),
            this.textBoxEmailUsername,
            NewCaption("Email Password"),
            this.secureTextBoxEmailPassword,
            NewCaption("Email From"),
            this.textBoxEmailFrom,
            NewCaption("Description"),
            this.textBoxDescription,
            this.groupBoxDescription,
        }));
        this.tabPage58.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxEnableSyslog,
            NewCaption("Syslog Server"),
            this.textBoxSyslogServer,
            NewCaption("Syslog Port"),
            this.numericUpDownSyslogPort,
            this.checkBoxEnableSyslogReport,
            NewCaption("Syslog Report Interval Minutes"),
            this.numericUpDownSyslogReportIntervalMinutes,
            this.checkBoxEnableSyslogProcessorReport,
            this.checkBoxEnableSyslogMemoryReport,
            this.checkBoxEnableSyslogDiskReport,
            this.checkBoxEnableSyslogUsersReport,
            this.checkBoxEnableSyslogNetworkReport,
            this.checkBoxEnableSyslogPingReport,
            this.checkBoxEnableSyslogPingResponseReport,
            this.checkBoxSyslogReportUseCustomServer,
            NewCaption("Syslog Report Custom Server"),
            this.textBoxSyslogReportCustomServer,
            NewCaption("Syslog Report Custom Server Port"),
            this.numericUpDownSyslogReportCustomServerPort,
        }));
        this.tabPage67.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxEnablePagerDuty,
            NewCaption("Pager Duty Incident Key"),
            this.textBoxPagerDutyIncidentKey,
            this.checkBoxPagerDutyCriticalNotifications,
            this.checkBoxPagerDutyElevatedNotifications,
            this.checkBoxPagerDutyNormalNotifications,
            this.checkBoxPagerDutyLowNotifications,
        }));
        this.tabPage53.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxEnableZendesk,
            NewCaption("Zendesk Subdomain"),
            this.textBoxZendeskSubdomain,
            NewCaption("Zendesk Username"),
            this.textBoxZendeskUsername,
            this.radioButtonZendeskUsePassword,
            this.radioButtonZendeskUseAPIToken,
            NewCaption("Zendesk Password"),
            this.secureTextBoxZendeskPassword,
            NewCaption("Zendesk Name"),
            this.textBoxZendeskName,
            NewCaption("Zendesk Email"),
            this.textBoxZendeskEmail,
            this.checkBoxZendeskCreateCriticalTickets,
            this.checkBoxZendeskCreateElevatedTickets,
            this.checkBoxZendeskCreateNormalTickets,
            this.checkBoxZendeskCreateLowTickets,
            this._sendTestDataButton,
        }));
        this.tabPage74.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.useDefaultProxyRadio,
            NewCaption("Proxy Port"),
            this.numericUpDownProxyPort,
            this.radioButtonCustomProxy,
            this.radioButtonNoProxy,
            NewCaption("Proxy Password"),
            this.secureTextBoxProxyPassword,
            NewCaption("Proxy Server"),
            this.textBoxProxyServer,
            NewCaption("Proxy Username"),
            this.textBoxProxyUsername,
        }));
        this.tabPage65.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxPluginDebugLog,
            NewCaption("Plugin List"),
            this.pluginList,
            this.configurePluginButton,
            this.editPluginButton,
            this.showPluginInfoButton,
            this.movePluginDownButton,
            this.movePluginUpButton,
            this.buttonAddPlugin,
        }));
        this.tabPage50.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.rulesControl,
            this.buttonAddRule,
            this.buttonDeleteRule,
            this.buttonEditRule,
            this.buttonExportRules,
            this.buttonImportRules,
        }));
        this.tabPage73.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxPowerShellUserImpersonation,
            NewCaption("Power Shell User Impersonation Username"),
            this.textBoxPowerShellUserImpersonationUsername,
            NewCaption("Power Shell User Impersonation Password"),
            this.secureTextBoxPowerShellUserImpersonationPassword,
            NewCaption("Power Shell User Impersonation Domain"),
            this.textBoxPowerShellUserImpersonationDomain,
        }));
        this.tabPage03.Controls.Add(NewPageLayout(new System.Windows.Forms.Control[] {
            this.checkBoxFileBrowsingEnabled,
            this.checkBoxFileBrowsingIncludeHiddenFolders,
            this.checkBoxFileBrowsingIncludeHiddenFiles,
            this.checkBoxFilePreviewEnabled,
            this.checkBoxEmailFilesEnabled,
            this.checkBoxZipEmailedFile,
            this.checkBoxFileDeleteEnabled,
        }));
        System.Windows.Forms.FlowLayoutPanel buttonBar = new System.Windows.Forms.FlowLayoutPanel();
        buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
        buttonBar.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        buttonBar.Height = 36;
        buttonBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonApply, this.buttonRefresh, this.buttonRemove, this.buttonAdd });
        this.buttonApply.Text = "Apply";
        this.buttonRefresh.Text = "Refresh";
        this.buttonRemove.Text = "Reset";
        this.buttonAdd.Text = "Connect";
        this.importDialog.Title = "Import";
        this.comboBoxWindowsUpdates.Items.AddRange(new object[] { "All updates but the important ones", "All updates" });
        this.priorityComboBoxNotificationOnWindowsUpdates.Items.AddRange(new object[] { "Highest", "High", "Normal", "Low", "Lowest" });
        this.exportDialog.Title = "Export";
        this.linkImportConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnImportConfigurationClicked);
        this.linkExportConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnExportConfigurationClicked);
        this._hyperlbAdvancedEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPreventChangesLinkClicked);
        this.radioButtonMetric.CheckedChanged += new System.EventHandler(this.OnUnitCelsiusChecked);
        this._checkboxFullAccessMode.Click += new System.EventHandler(this.OnEnableMonitoringClicked);
        this.checkBoxHardDriveLimit.CheckedChanged += new System.EventHandler(this.OnHardDriveLimitToggled);
        this.checkBoxNetworkLimit.CheckedChanged += new System.EventHandler(this.OnNetworkLimitToggled);
        this._buttonRemovePort.Click += new System.EventHandler(this.OnRemovePortClicked);
        this._buttonRemoveLimit.Click += new System.EventHandler(this.OnRemoveHardDriveClicked);
        this._buttonAddLimit.Click += new System.EventHandler(this.OnAddHardDriveClicked);
        this.listViewHardware.SelectedIndexChanged += new System.EventHandler(this.OnHardDriveSelectionChanged);
        this.checkBoxSendNotificationOnLowHDDSpace.CheckedChanged += new System.EventHandler(this.OnHardDriveSelectionChanged);
        this.listViewHardware.SelectedIndexChanged += new System.EventHandler(this.OnHardDriveSelectionUpdated);
        this._buttonEditLimit.Click += new System.EventHandler(this.OnEditHardDriveClicked);
        this.listViewHardware.DoubleClick += new System.EventHandler(this.OnHardDriveDoubleClicked);
        this.checkBoxMonitorPing.CheckedChanged += new System.EventHandler(this.OnFieldToggleChanged);
        this.buttonAddPort.Click += new System.EventHandler(this.OnAddPortClicked);
        this._buttonEditPort.Click += new System.EventHandler(this.OnEditPortClicked);
        this.listViewCertificates.DoubleClick += new System.EventHandler(this.OnPortDoubleClicked);
        this.listViewCertificates.SelectedIndexChanged += new System.EventHandler(this.OnPortSelectionChanged);
        this.checkBoxServiceLimit.CheckedChanged += new System.EventHandler(this.OnServiceLimitToggled);
        this.checkBoxSendNotificationOnEventLogFilters.CheckedChanged += new System.EventHandler(this.OnEventLogChanged);
        this.listViewServices.SelectedIndexChanged += new System.EventHandler(this.OnEventLogSelectionChanged);
        this._buttonEventLogDetails.Click += new System.EventHandler(this.OnAddEventLogFilterClicked);
        this._btnEvLogRemove.Click += new System.EventHandler(this.OnRemoveEventLogFilterClicked);
        this._btnEventFilterEdit.Click += new System.EventHandler(this.OnEditEventLogFilterClicked);
        this.listViewServices.DoubleClick += new System.EventHandler(this.OnEventLogFilterDoubleClicked);
        this.buttonImportEventLogFilters.Click += new System.EventHandler(this.OnImportEventLogFiltersClicked);
        this.buttonExportEventLogFilters.Click += new System.EventHandler(this.OnExportEventLogFiltersClicked);
        this._enableMonitorHardStats.CheckedChanged += new System.EventHandler(this.OnHardwareEnabledChanged);
        this._buttonHardAdd.Click += new System.EventHandler(this.OnAddHardwareParameterClicked);
        this.listViewNetwork.SelectedIndexChanged += new System.EventHandler(this.OnHardwareListSelectionChanged);
        this._buttonHardDelete.Click += new System.EventHandler(this.OnRemoveHardwareParameterClicked);
        this._btnHardConfig.Click += new System.EventHandler(this.OnEditHardwareParameterClicked);
        this.listViewNetwork.DoubleClick += new System.EventHandler(this.OnHardwareParameterDoubleClicked);
        this.radioButtonImperial.CheckedChanged += new System.EventHandler(this.OnUnitFahrenheitChecked);
        this.buttonHardwareRefresh.Click += new System.EventHandler(this.OnHardwareRefreshClicked);
        this.checkBoxMonitorIis.CheckedChanged += new System.EventHandler(this.OnIisMonitoringToggled);
        this._enableMonitorAD.CheckedChanged += new System.EventHandler(this.OnActiveDirectoryToggled);
        this.rbutEmailAlert_NoSSL.CheckedChanged += new System.EventHandler(this.OnHostOverrideChanged);
        this.rbutAlertsSMS_SMTPServer.CheckedChanged += new System.EventHandler(this.OnPortOverrideChanged);
        this.rbutAlertsWebPageNotAuthenticated_Authenticated.CheckedChanged += new System.EventHandler(this.OnTimeoutOverrideChanged);
        this.buttonSendTestEmail.Click += new System.EventHandler(this.SendTestEmail);
        this.chkbxExchangeMonitor.CheckedChanged += new System.EventHandler(this.OnMonitorExchangeChanged);
        this.buttonTestExchangeConnection.Click += new System.EventHandler(this.TestExchangeConnection);
        this.rbutExchange_Manual2007_2010.CheckedChanged += new System.EventHandler(this.OnExchangeVersionChanged);
        this.rbutExchange_Manual2007_2010.CheckedChanged += new System.EventHandler(this.OnExchangeServerModeChanged);
        this.rbutExchange_Manual2007_2010.CheckedChanged += new System.EventHandler(this.OnDomainControllerModeChanged);
        this.chkExchangeWarnMailboxQueueHigh.CheckedChanged += new System.EventHandler(this.OnHighQueueCheckedChanged);
        this.buttonAddMonitoredMailbox.Click += new System.EventHandler(this.AddMonitoredMailbox);
        this.chkExchangeMonitorMailboxes.CheckedChanged += new System.EventHandler(this.OnMailboxMonitoringChanged);
        this.lvMailboxes.SelectedIndexChanged += new System.EventHandler(this.OnMailboxSelectionChanged);
        this.btnExchangeMonitoringMailboxEdit.Click += new System.EventHandler(this.OnEditMailboxClicked);
        this.btnExchangeMonitoringMailboxRemove.Click += new System.EventHandler(this.RemoveSelectedMailboxes);
        this.buttonImportMailboxes.Click += new System.EventHandler(this.ImportMailboxes);
        this.buttonExportMailboxes.Click += new System.EventHandler(this.ExportMailboxes);
        this.lvMailboxes.DoubleClick += new System.EventHandler(this.OnMailboxItemDoubleClick);
        this.rbWebPageManual.CheckedChanged += new System.EventHandler(this.OnCountersEnabledChanged);
        this.buttonAddPerformanceCounter.Click += new System.EventHandler(this.AddPerformanceCounter);
        this.tvwWebManual_Counters.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnCounterTreeAfterSelect);
        this.buttonRemoveCounterNode.Click += new System.EventHandler(this.RemoveCounterNode);
        this.buttonAddCounterCondition.Click += new System.EventHandler(this.AddCounterCondition);
        this.counterConditionList.SelectedIndexChanged += new System.EventHandler(this.OnConditionSelectionChanged);
        this.chkbxCounterConditions.CheckedChanged += new System.EventHandler(this.OnConditionSelectionChanged);
        this.counterConditionList.SelectedIndexChanged += new System.EventHandler(this.OnConditionsListChanged);
        this.buttonEditCondition.Click += new System.EventHandler(this.OnEditConditionClicked);
        this.counterConditionList.DoubleClick += new System.EventHandler(this.OnConditionItemDoubleClick);
        this.notifyOnMatch.CheckedChanged += new System.EventHandler(this.OnProcessOptionChanged);
        this.btnWebManual_RemoveCounterCond.Click += new System.EventHandler(this.RemoveSelectedConditions);
        this.btnProcessMonitoringConditionAdd.Click += new System.EventHandler(this.AddProcessCondition);
        this.sendProcessNotifications.CheckedChanged += new System.EventHandler(this.OnProcessToggleChanged);
        this.btnProcessMonitoringConditionEdit.Click += new System.EventHandler(this.EditSelectedProcess);
        this.btnProcessMonitoringConditionRemove.Click += new System.EventHandler(this.RemoveSelectedProcesses);
        this.listViewPerformance.DoubleClick += new System.EventHandler(this.OnProcessItemDoubleClick);
        this.sendProcessNotifications.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
        this.listViewPerformance.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
        this.buttonAddRule.Click += new System.EventHandler(this.OnAddRuleClick);
        this.buttonEditRule.Click += new System.EventHandler(this.OnEditRuleClick);
        this.buttonDeleteRule.Click += new System.EventHandler(this.OnDeleteRuleClick);
        this.buttonExportRules.Click += new System.EventHandler(this.OnExportRulesClick);
        this.buttonImportRules.Click += new System.EventHandler(this.OnImportRulesClick);
        this.buttonResetDebugLog.Click += new System.EventHandler(this.OnResetDebugLogClick);
        this.buttonImportCounterConditions.Click += new System.EventHandler(this.OnImportCounterConditionsClick);
        this.buttonExportCounterConditions.Click += new System.EventHandler(this.OnExportCounterConditionsClick);
        this.listViewScheduledTasks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnCounterItemChecked);
        this.buttonSelectAllCounters.Click += new System.EventHandler(this.OnSelectAllCountersClick);
        this.buttonDeselectAllCounters.Click += new System.EventHandler(this.OnDeselectAllCountersClick);
        this.monitorVMware.CheckedChanged += new System.EventHandler(this.OnVMwareEnabledChanged);
        this.notifyOnRecovery.CheckedChanged += new System.EventHandler(this.OnSecondaryOptionChanged);
        this.linkHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
        this.linkDocumentationLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnDocumentationLinkClicked);
        this.buttonApply.Click += new System.EventHandler(this.OnApplyClick);
        this.buttonAddPlugin.Click += new System.EventHandler(this.OnAddPluginClick);
        this.pluginList.SelectedIndexChanged += new System.EventHandler(this.OnPluginSelectionChanged);
        this.editPluginButton.Click += new System.EventHandler(this.OnRemovePluginClick);
        this.showPluginInfoButton.Click += new System.EventHandler(this.OnShowPluginInfoClick);
        this.buttonToggleMaintenance.Click += new System.EventHandler(this.OnToggleMaintenanceClick);
        this.configurePluginButton.Click += new System.EventHandler(this.OnConfigurePluginClick);
        this.monitorSqlServer.CheckedChanged += new System.EventHandler(this.OnMonitorSqlServerChanged);
        this.sqlWindowsAuthentication.CheckedChanged += new System.EventHandler(this.OnWindowsAuthenticationChanged);
        this.buttonTestSqlConnection.Click += new System.EventHandler(this.OnTestSqlConnectionClick);
        this.sqlDefaultInstanceOption.CheckedChanged += new System.EventHandler(this.OnInstanceNameTypeChanged);
        this.notifyHighDatabaseSize.CheckedChanged += new System.EventHandler(this.OnHighDatabaseSizeToggled);
        this.notifyQueryFilter.CheckedChanged += new System.EventHandler(this.OnQueryFilterChanged);
        this.queryFilterList.SelectedIndexChanged += new System.EventHandler(this.OnQueryFilterSelectionChanged);
        this.queryFilterList.DoubleClick += new System.EventHandler(this.OnQueryFilterActivated);
        this.addQueryFilterButton.Click += new System.EventHandler(this.OnAddQueryFilterClick);
        this.editQueryFilterButton.Click += new System.EventHandler(this.OnQueryFilterEditClick);
        this.buttonTestAmazonConnection.Click += new System.EventHandler(this.OnTestAmazonConnectionClick);
        this.linkUpdateAccessIdLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnUpdateAccessIdLinkClicked);
        this.buttonObtainCollectorId.Click += new System.EventHandler(this.OnObtainCollectorIdClick);
        this.linkObtainKeyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnObtainKeyLinkClicked);
        this._excludeServicesCheckBox.CheckedChanged += new System.EventHandler(this.OnMonitorFilesCheckedChanged);
        this.chbSendFileWatchNotifications.CheckedChanged += new System.EventHandler(this.OnMonitorFilesCheckedChanged);
        this.buttonCreateFileWatch.Click += new System.EventHandler(this.OnCreateFileWatchClick);
        this._excludeServicesCheckBox.CheckedChanged += new System.EventHandler(this.OnExcludeServicesCheckedChanged);
        this.listViewProcesses.SelectedIndexChanged += new System.EventHandler(this.OnExcludeServicesCheckedChanged);
        this._updateServicesButton.Click += new System.EventHandler(this.OnEditFileWatchClick);
        this.listViewProcesses.DoubleClick += new System.EventHandler(this.OnFileMonitoringListViewDoubleClick);
        this._removeServicesButton.Click += new System.EventHandler(this.OnRemoveFileWatchClick);
        this._monitorSNMPCheckBox.CheckedChanged += new System.EventHandler(this.OnMonitorSNMPCheckedChanged);
        this.buttonManageSNMPAgents.Click += new System.EventHandler(this.OnManageSNMPAgentsClick);
        this._addSNMPNotificationButton.Click += new System.EventHandler(this.OnAddSNMPNotificationClick);
        this._sendSNMPNotificationsCheckBox.CheckedChanged += new System.EventHandler(this.OnSendSNMPNotificationsCheckedChanged);
        this.listViewSoftware.SelectedIndexChanged += new System.EventHandler(this.OnSNMPNotificationSelectionChanged);
        this._removeSNMPNotificationButton.Click += new System.EventHandler(this.OnRemoveSNMPNotificationClick);
        this._editSNMPNotificationButton.Click += new System.EventHandler(this.OnEditSNMPNotificationClick);
        this.listViewSoftware.DoubleClick += new System.EventHandler(this.OnSNMPNotificationDoubleClick);
        this._monitorWindowsServerBackupCheckBox.CheckedChanged += new System.EventHandler(this.UpdateWindowsServerBackupControlsForOptionCheckChangedEvent);
        this._wsbCheckRequirementsButton.Click += new System.EventHandler(this.UpdateWindowsServerBackupControlsForExecuteChecks);
        this._notifyWhenServicesChangeCheckBox.CheckedChanged += new System.EventHandler(this.OnNotifyWhenServicesChangeCheckedChanged);
        this.listViewScheduledTasks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnServiceItemChecked);
        this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectionChanged);
        this.radioButtonZendeskUseAPIToken.CheckedChanged += new System.EventHandler(this.OnZenDeskTokenAuthenticationChanged);
        this._sendTestDataButton.Click += new System.EventHandler(this.OnSendTestDataClick);
        this._usingWindowsAuthenticationCheckBox.CheckedChanged += new System.EventHandler(this.UpdateSCOMConnectionControlsForStateChange);
        this.buttonTestSCOMConnection.Click += new System.EventHandler(this.OnTestSCOMConnectionClick);
        this._monitorSCOMCheckBox.CheckedChanged += new System.EventHandler(this.OnMonitorSCOMCheckedChanged);
        this._monitorHyperVCheckbox.CheckedChanged += new System.EventHandler(this.OnMonitorHyperVCheckedChanged);
        this._activeProcessesCheckBox.CheckedChanged += new System.EventHandler(this.OnActiveProcessesCheckedChanged);
        this._cpuWarningCheckBox.CheckedChanged += new System.EventHandler(this.OnCpuWarningCheckedChanged);
        this._minimumDiskFreePercentCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumDiskFreePercentCheckedChanged);
        this._maximumDiskSpaceUsedMBCheckBox.CheckedChanged += new System.EventHandler(this.OnMaximumDiskSpaceUsedCheckedChanged);
        this._minimumDriveSizeMBCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumDriveSizeCheckedChanged);
        this._percentageFreeDiskSpaceCheckBox.CheckedChanged += new System.EventHandler(this.OnPercentageFreeDiskSpaceCheckedChanged);
        this._mbFreeDiskSpaceCheckBox.CheckedChanged += new System.EventHandler(this.OnMbFreeDiskSpaceCheckedChanged);
        this._cpuCriticalCheckBox.CheckedChanged += new System.EventHandler(this.OnCpuCriticalCheckedChanged);
        this._alwaysCheckMinimumDriveSizeCheckBox.CheckedChanged += new System.EventHandler(this.OnAlwaysCheckMinimumDriveSizeCheckedChanged);
        this._maximumTimeToRunWarningCheckBox.CheckedChanged += new System.EventHandler(this.OnMaximumTimeToRunWarningCheckedChanged);
        this._maximumTimeToRunCriticalCheckBox.CheckedChanged += new System.EventHandler(this.OnMaximumTimeToRunCriticalCheckedChanged);
        this._minimumMemoryFreeCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumMemoryFreeCheckedChanged);
        this._minimumMemoryAvailableCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumMemoryAvailableCheckedChanged);
        this._maximumMemoryUsedMBCheckBox.CheckedChanged += new System.EventHandler(this.OnMaximumMemoryUsedCheckedChanged);
        this._minimumPageFilePagesUsedPerSecondCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumPageFileCheckedChanged);
        this._pagesFreeCheckBox.CheckedChanged += new System.EventHandler(this.OnPagesFreeCheckedChanged);
        this._minimumCPUFreeCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumCPUFreeCheckedChanged);
        this._minimumCPUAvailableCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumCPUAvailableCheckedChanged);
        this._maximumCPUUsedCheckBox.CheckedChanged += new System.EventHandler(this.OnMaximumCPUUsedCheckedChanged);
        this._minimumDiskMBReadsPerSecondCheckBox.CheckedChanged += new System.EventHandler(this.OnMinimumDiskMBReadsCheckedChanged);
        this._criticalOnReplicationCheckBox.CheckedChanged += new System.EventHandler(this.OnCriticalOnReplicationCheckedChanged);
        this._warningOnReplicationCheckBox.CheckedChanged += new System.EventHandler(this.OnWarningOnReplicationCheckedChanged);
        this.checkBoxNotifySiteStop.CheckedChanged += new System.EventHandler(this.OnNotifySiteStopCheckedChanged);
        this.checkBoxNotifyPoolStop.CheckedChanged += new System.EventHandler(this.OnNotifyPoolStopCheckedChanged);
        this.eraFailedNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnEraFailedNotifyChanged);
        this.eraSuccessNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnEraSuccessNotifyChanged);
        this.loginProviderFailedNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnLoginProviderFailedChanged);
        this.loginProviderSuccessNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnLoginProviderSuccessChanged);
        this.storageCraftFailedNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftFailedNotifyChanged);
        this.storageCraftSuccessNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftSuccessNotifyChanged);
        this.loginProviderMonitorCheckBox.CheckedChanged += new System.EventHandler(this.OnLoginProviderMonitorChanged);
        this.eraWindowsAuthCheckBox.CheckedChanged += new System.EventHandler(this.OnEraWindowsAuthChanged);
        this.eraMonitorCheckBox.CheckedChanged += new System.EventHandler(this.OnEraMonitorChanged);
        this.buttonEraTest.Click += new System.EventHandler(this.OnEraTestClicked);
        this.eraThreatNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnEraThreatChanged);
        this.checkBoxHideWindow.CheckedChanged += new System.EventHandler(this.OnRemoteControlChanged);
        this.remoteControlOptionCheckBox.CheckedChanged += new System.EventHandler(this.OnRemoteControlOptionChanged);
        this.eraServerTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSettingsKeyDown);
        this.eraDomainTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSettingsKeyDown);
        this.eraUsernameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSettingsKeyDown);
        this.eraPasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSettingsKeyDown);
        this.storageCraftMonitorCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftMonitorChanged);
        this.storageCraftFailedBackupsCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftFailedChanged);
        this.storageCraftSuccessBackupsCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftSuccessChanged);
        this.storageCraftLicenseCheckBox.CheckedChanged += new System.EventHandler(this.OnStorageCraftLicenseChanged);
        this.wsusMonitorCheckBox.CheckedChanged += new System.EventHandler(this.OnWsusMonitorChanged);
        this.wsusNotifyCheckBox.CheckedChanged += new System.EventHandler(this.OnWsusNotifyChanged);
        this.buttonRefresh.Click += new System.EventHandler(this.OnRefreshClicked);
        this.buttonAdd.Click += new System.EventHandler(this.OnConnectClicked);
        this.buttonRemove.Click += new System.EventHandler(this.OnResetClicked);
        this.linkHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked2);
        this.buttonEraSetup.Click += new System.EventHandler(this.OnEraSetupClicked);
        this.buttonEraTestLink.Click += new System.EventHandler(this.OnEraTestLinkClicked);
        this.buttonWsusSetup.Click += new System.EventHandler(this.OnWsusSetupClicked);
        this.buttonStorageCraftSetup.Click += new System.EventHandler(this.OnStorageCraftSetupClicked);
        this.removeQueryFilterButton.Click += new System.EventHandler(this.RemoveSelectedSqlQueries);
        this.buttonImportSqlQueries.Click += new System.EventHandler(this.ImportSqlQueries);
        this.buttonExportSqlQueries.Click += new System.EventHandler(this.ExportSqlQueries);
        this.buttonMoveSqlQueryUp.Click += new System.EventHandler(this.MoveSqlQueryUp);
        this.buttonMoveSqlQueryDown.Click += new System.EventHandler(this.MoveSqlQueryDown);
        this.buttonTestVMwareConnection.Click += new System.EventHandler(this.TestVMwareConnection);
        this.checkBoxVMwareVirtualCenter.CheckedChanged += new System.EventHandler(this.ToggleSqlDependentControls);
        this.checkBoxAdvancedPingOptions.CheckedChanged += new System.EventHandler(this.ToggleAdvancedPingOptions);
        this.buttonAddPingResponse.Click += new System.EventHandler(this.AddPingResponse);
        this.checkBoxSendNotificationOnDevicesPingResponses.CheckedChanged += new System.EventHandler(this.OnPingResponseChanged);
        this.listViewPorts.SelectedIndexChanged += new System.EventHandler(this.OnPingSelectionChanged);
        this.btnPingDevicesDelete.Click += new System.EventHandler(this.RemovePingResponses);
        this.listViewPorts.DoubleClick += new System.EventHandler(this.EditPingResponse);
        this.btnPingDevicesEdit.Click += new System.EventHandler(this.OnEditPingClicked);
        this.btnPingDevicesMoveUp.Click += new System.EventHandler(this.MovePingResponseUp);
        this.btnPingDevicesMoveDown.Click += new System.EventHandler(this.MovePingResponseDown);
        this.btnPingDevicesImport.Click += new System.EventHandler(this.ImportPingResponses);
        this.btnPingDevicesExport.Click += new System.EventHandler(this.ExportPingResponses);
        this._buttonPortMoveUp.Click += new System.EventHandler(this.MoveListEntryUp);
        this._buttonPortMoveDown.Click += new System.EventHandler(this.MoveListEntryDown);
        this.buttonAddSslCertificate.Click += new System.EventHandler(this.AddSslCertificate);
        this.listViewUpdates.SelectedIndexChanged += new System.EventHandler(this.OnSslSelectionChanged);
        this.btnEditService.Click += new System.EventHandler(this.OnEditSslClicked);
        this.btnDeleteService.Click += new System.EventHandler(this.RemoveSslCertificates);
        this.listViewUpdates.DoubleClick += new System.EventHandler(this.EditSslFromMenu);
        this.checkBoxServices.CheckedChanged += new System.EventHandler(this.ToggleVMwareReadOnly);
        this.checkBoxXenServer.CheckedChanged += new System.EventHandler(this.ToggleVisibilityOnCheck);
        this.buttonTestXenServerConnection.Click += new System.EventHandler(this.TestXenServerConnection);
        this.buttonAddUrl.Click += new System.EventHandler(this.AddUrl);
        this.listViewSecurity.SelectedIndexChanged += new System.EventHandler(this.OnUrlSelectionChanged);
        this.btnConfigureWebUrlEdit.Click += new System.EventHandler(this.OnEditUrlClicked);
        this.listViewSecurity.DoubleClick += new System.EventHandler(this.EditUrlFromMenu);
        this.btnConfigureWebUrlDelete.Click += new System.EventHandler(this.RemoveUrls);
        this.checkBoxWebsiteBanner.CheckedChanged += new System.EventHandler(this.ToggleUrlReadOnly);
        this.checkBoxAzure.CheckedChanged += new System.EventHandler(this.ToggleAzureMonitoring);
        this.buttonAddAzureSubscription.Click += new System.EventHandler(this.AddAzureSubscription);
        this.listViewPrinters.SelectedIndexChanged += new System.EventHandler(this.OnAzureSelectionChanged);
        this.btnAzureMonitorEdit.Click += new System.EventHandler(this.OnEditAzureClicked);
        this.listViewPrinters.DoubleClick += new System.EventHandler(this.EditAzureFromMenu);
        this.btnAzureMonitorDelete.Click += new System.EventHandler(this.RemoveAzureSubscriptions);
        this.checkBoxAmazon.CheckedChanged += new System.EventHandler(this.ToggleAmazonMonitoring);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(900, 660);
        this.Controls.Add(this.tabControlMain);
        this.Controls.Add(buttonBar);
        this.Name = "MonitorSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
    }

    /// <summary>A page's controls, top to bottom, scrolling when they do not fit.</summary>
    private static System.Windows.Forms.FlowLayoutPanel NewPageLayout(System.Windows.Forms.Control[] controls)
    {
        System.Windows.Forms.FlowLayoutPanel layout = new System.Windows.Forms.FlowLayoutPanel();
        layout.Dock = System.Windows.Forms.DockStyle.Fill;
        layout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        layout.WrapContents = false;
        layout.AutoScroll = true;
        layout.Controls.AddRange(controls);
        return layout;
    }

    private static System.Windows.Forms.Label NewCaption(string text)
    {
        System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
        caption.AutoSize = true;
        caption.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        caption.Text = text;
        return caption;
    }
}
