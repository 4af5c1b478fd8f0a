namespace RalleZa.Localization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class NotificationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal NotificationResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringKeys.bz(-1602304304), typeof(NotificationResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AccountFrozen {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304313), resourceCulture);
            }
        }
        
        public static string AccountOverQuota {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304461), resourceCulture);
            }
        }
        
        public static string AccountOverQuotaDescription {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304470), resourceCulture);
            }
        }
        
        public static string AccountOverQuotaObtain {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304504), resourceCulture);
            }
        }
        
        public static string AccountOverQuotaTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304403), resourceCulture);
            }
        }
        
        public static string AccountOverQuotaUpgrade {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304447), resourceCulture);
            }
        }
        
        public static string AccountViewRegisteredSystems {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304605), resourceCulture);
            }
        }
        
        public static string AddonBitdefender {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304626), resourceCulture);
            }
        }
        
        public static string AddonOverUsage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602296879), resourceCulture);
            }
        }
        
        public static string AddonOverUsageBody {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304519), resourceCulture);
            }
        }
        
        public static string AddonOverUsageSubject {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304546), resourceCulture);
            }
        }
        
        public static string AddonPatching {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602296886), resourceCulture);
            }
        }
        
        public static string AddonRansomwareProtection {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304718), resourceCulture);
            }
        }
        
        public static string AddonWebroot {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602297050), resourceCulture);
            }
        }
        
        public static string AmazonAlarm {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304750), resourceCulture);
            }
        }
        
        public static string AmazonAlarm_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304768), resourceCulture);
            }
        }
        
        public static string And {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602297067), resourceCulture);
            }
        }
        
        public static string AndMoreThreat {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304647), resourceCulture);
            }
        }
        
        public static string AndMoreThreat_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304683), resourceCulture);
            }
        }
        
        public static string AntivirusDefinitionsOutdated {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304696), resourceCulture);
            }
        }
        
        public static string AntivirusDisabled {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304873), resourceCulture);
            }
        }
        
        public static string AntivirusOutdated {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304881), resourceCulture);
            }
        }
        
        public static string AntivirusProtectionDisabled {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304793), resourceCulture);
            }
        }
        
        public static string AntivirusThreatCount {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304827), resourceCulture);
            }
        }
        
        public static string AntivirusThreatDetail {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304968), resourceCulture);
            }
        }
        
        public static string AntivirusThreatDetected {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304996), resourceCulture);
            }
        }
        
        public static string AntivirusThreatDetected_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304898), resourceCulture);
            }
        }
        
        public static string AntivirusThreatDetectedMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602304933), resourceCulture);
            }
        }
        
        public static string AntivirusThreatsDetected {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303068), resourceCulture);
            }
        }
        
        public static string ApplicationAddedMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303097), resourceCulture);
            }
        }
        
        public static string ApplicationAddedTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302983), resourceCulture);
            }
        }
        
        public static string ApplicationAddedTitle_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303011), resourceCulture);
            }
        }
        
        public static string ApplicationRemovedMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303176), resourceCulture);
            }
        }
        
        public static string ApplicationRemovedTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303208), resourceCulture);
            }
        }
        
        public static string ApplicationRemovedTitle_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303110), resourceCulture);
            }
        }
        
        public static string AppPoolsStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303161), resourceCulture);
            }
        }
        
        public static string AppPoolStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303311), resourceCulture);
            }
        }
        
        public static string BackupFail {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303318), resourceCulture);
            }
        }
        
        public static string BackupFailNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303333), resourceCulture);
            }
        }
        
        public static string BackupHealthDropped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303244), resourceCulture);
            }
        }
        
        public static string BackupsFail {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303254), resourceCulture);
            }
        }
        
        public static string BackupsSuccess {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303272), resourceCulture);
            }
        }
        
        public static string BackupSuccess {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303435), resourceCulture);
            }
        }
        
        public static string BackupSuccessNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303455), resourceCulture);
            }
        }
        
        public static string BackupSystemsUnhealthy {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303463), resourceCulture);
            }
        }
        
        public static string BackupSystemsUnhealthy_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303366), resourceCulture);
            }
        }
        
        public static string BackupSystemsUnhealthyTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303418), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_DeletionAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303580), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_DeviceHardwareAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303613), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_DeviceNotSeenAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303512), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_ExternalIPAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303696), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_HighLocalActivityAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303715), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_LowDiskSpaceAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303647), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_ProtectingHalfStorageAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303672), resourceCulture);
            }
        }
        
        public static string BCDRAggregated_SyncCompletionAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303848), resourceCulture);
            }
        }
        
        public static string BCDRAggregatedAlertNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303775), resourceCulture);
            }
        }
        
        public static string BCDRAggregatedAlertTitlePlural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303805), resourceCulture);
            }
        }
        
        public static string BCDRAggregatedAlertTitleSingle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303956), resourceCulture);
            }
        }
        
        public static string ComputerBackOnline {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303991), resourceCulture);
            }
        }
        
        public static string ComputerBackOnlineMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303890), resourceCulture);
            }
        }
        
        public static string ComputerInGroup {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602303922), resourceCulture);
            }
        }
        
        public static string ComputerOffline {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302024), resourceCulture);
            }
        }
        
        public static string ComputerOfflineNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302062), resourceCulture);
            }
        }
        
        public static string Conditions {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302072), resourceCulture);
            }
        }
        
        public static string ConnectWisePaused {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602301959), resourceCulture);
            }
        }
        
        public static string ConnectWisePausedReason {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602301999), resourceCulture);
            }
        }
        
        public static string ConnectWiseRefusedTicket {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302157), resourceCulture);
            }
        }
        
        public static string Critical {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602296297), resourceCulture);
            }
        }
        
        public static string CriticalAndImportantUpdates {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302190), resourceCulture);
            }
        }
        
        public static string CriticalUpdate {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302096), resourceCulture);
            }
        }
        
        public static string CriticalUpdate_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302099), resourceCulture);
            }
        }
        
        public static string CurrentValue {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302143), resourceCulture);
            }
        }
        
        public static string DatabaseServerName {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302276), resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302315), resourceCulture);
            }
        }
        
        public static string Day_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302309), resourceCulture);
            }
        }
        
        public static string DayAgo {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302328), resourceCulture);
            }
        }
        
        public static string DayAgo_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302211), resourceCulture);
            }
        }
        
        public static string DeviceDetails {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302231), resourceCulture);
            }
        }
        
        public static string DeviceJoinedNetworkHostname {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302267), resourceCulture);
            }
        }
        
        public static string DeviceJoinedNetworkIPAddress {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302429), resourceCulture);
            }
        }
        
        public static string DeviceLeftNetworkHostname {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302450), resourceCulture);
            }
        }
        
        public static string DeviceLeftNetworkIPAddress {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302354), resourceCulture);
            }
        }
        
        public static string DevicePortClosed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302385), resourceCulture);
            }
        }
        
        public static string DevicePortOpened {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302554), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueContains {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302575), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueDoesNotContain {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302477), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueEquals {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302497), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueGreater {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302669), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueGreaterEquals {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302700), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueLower {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302605), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueLowerEquals {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302634), resourceCulture);
            }
        }
        
        public static string DeviceSNMPValueNotEquals {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302793), resourceCulture);
            }
        }
        
        public static string DNET_ConsecutiveAuthenticationFailure {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302826), resourceCulture);
            }
        }
        
        public static string DNET_ConsecutiveSyncFailure {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302726), resourceCulture);
            }
        }
        
        public static string EmmAgentInstallationFailedByTimeout {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302760), resourceCulture);
            }
        }
        
        public static string EmmAgentInstallationFailedWithError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302930), resourceCulture);
            }
        }
        
        public static string EmmAgentInstallationStarted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302860), resourceCulture);
            }
        }
        
        public static string EmmAgentInstallationSucceeded {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602302894), resourceCulture);
            }
        }
        
        public static string Empty {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309186), resourceCulture);
            }
        }
        
        public static string EqualTo {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309214), resourceCulture);
            }
        }
        
        public static string ERAClientThreat {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309228), resourceCulture);
            }
        }
        
        public static string ERAClientThreatNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309234), resourceCulture);
            }
        }
        
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309148), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseDismounted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309165), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseDismounted_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309328), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseDismountedNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309352), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseMounted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309275), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseMounted_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309305), resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseMountedNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309472), resourceCulture);
            }
        }
        
        public static string ExchangeLargeMailbox {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309490), resourceCulture);
            }
        }
        
        public static string ExchangeLargeQueue {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309403), resourceCulture);
            }
        }
        
        public static string ExchangeLargeQueue_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309414), resourceCulture);
            }
        }
        
        public static string ExpiredUpdates {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309574), resourceCulture);
            }
        }
        
        public static string FileAccessDateChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309609), resourceCulture);
            }
        }
        
        public static string FileAttributeChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309621), resourceCulture);
            }
        }
        
        public static string FileCreated {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309522), resourceCulture);
            }
        }
        
        public static string FileDateChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309540), resourceCulture);
            }
        }
        
        public static string FileDeleted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309706), resourceCulture);
            }
        }
        
        public static string FileRenamed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309724), resourceCulture);
            }
        }
        
        public static string FileRenamedNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309742), resourceCulture);
            }
        }
        
        public static string FileSecuritySettingsChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309748), resourceCulture);
            }
        }
        
        public static string FileSizeChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309654), resourceCulture);
            }
        }
        
        public static string FirewallDisabled {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309692), resourceCulture);
            }
        }
        
        public static string FirstPaymentPromo {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602296618), resourceCulture);
            }
        }
        
        public static string GetSubscription {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309825), resourceCulture);
            }
        }
        
        public static string GreaterThan {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309847), resourceCulture);
            }
        }
        
        public static string HardwareClockTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309881), resourceCulture);
            }
        }
        
        public static string HardwareControlTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309764), resourceCulture);
            }
        }
        
        public static string HardwareCPU {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309805), resourceCulture);
            }
        }
        
        public static string HardwareDataTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309823), resourceCulture);
            }
        }
        
        public static string HardwareFanSpeedTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309959), resourceCulture);
            }
        }
        
        public static string HardwareFlowTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309987), resourceCulture);
            }
        }
        
        public static string HardwareGPU {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309899), resourceCulture);
            }
        }
        
        public static string HardwareHDD {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309917), resourceCulture);
            }
        }
        
        public static string HardwareLevelTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309935), resourceCulture);
            }
        }
        
        public static string HardwareLoadTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602310090), resourceCulture);
            }
        }
        
        public static string HardwareMotherboard {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602310098), resourceCulture);
            }
        }
        
        public static string HardwarePowerTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602310140), resourceCulture);
            }
        }
        
        public static string HardwareTemperatureTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602310019), resourceCulture);
            }
        }
        
        public static string HardwareUnknownDevice {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602310052), resourceCulture);
            }
        }
        
        public static string HardwareUnknownTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308176), resourceCulture);
            }
        }
        
        public static string HardwareVoltageTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308201), resourceCulture);
            }
        }
        
        public static string HDDLowSpace {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308214), resourceCulture);
            }
        }
        
        public static string HDDLowSpaceMB {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308104), resourceCulture);
            }
        }
        
        public static string HDDLowSpacePercentage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308140), resourceCulture);
            }
        }
        
        public static string HDDNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308152), resourceCulture);
            }
        }
        
        public static string HDDNotFound {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308294), resourceCulture);
            }
        }
        
        public static string HDDNotFound_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308312), resourceCulture);
            }
        }
        
        public static string HighCPUUsage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308351), resourceCulture);
            }
        }
        
        public static string HighCPUUsage_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308228), resourceCulture);
            }
        }
        
        public static string HighPing {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308270), resourceCulture);
            }
        }
        
        public static string HighPing_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308283), resourceCulture);
            }
        }
        
        public static string HighPingNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308417), resourceCulture);
            }
        }
        
        public static string Hostname {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308438), resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308451), resourceCulture);
            }
        }
        
        public static string Hour_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308480), resourceCulture);
            }
        }
        
        public static string HyperVReplicationCritical {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308354), resourceCulture);
            }
        }
        
        public static string HyperVReplicationWarning {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308386), resourceCulture);
            }
        }
        
        public static string ImportantUpdate {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308559), resourceCulture);
            }
        }
        
        public static string ImportantUpdate_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308565), resourceCulture);
            }
        }
        
        public static string IPAddress {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308596), resourceCulture);
            }
        }
        
        public static string IPChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308484), resourceCulture);
            }
        }
        
        public static string IPChangedNullGroup {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308500), resourceCulture);
            }
        }
        
        public static string LastPingTime {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308539), resourceCulture);
            }
        }
        
        public static string LastRunningLocation {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308688), resourceCulture);
            }
        }
        
        public static string LastRunningUser {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308714), resourceCulture);
            }
        }
        
        public static string LastSeen {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308736), resourceCulture);
            }
        }
        
        public static string LatestCPUUsage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308621), resourceCulture);
            }
        }
        
        public static string LessThan {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308628), resourceCulture);
            }
        }
        
        public static string LessThanASecond {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308641), resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308663), resourceCulture);
            }
        }
        
        public static string LowBattery {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308808), resourceCulture);
            }
        }
        
        public static string LowCPUUsage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308823), resourceCulture);
            }
        }
        
        public static string LowCPUUsage_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308857), resourceCulture);
            }
        }
        
        public static string LowMemory {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308740), resourceCulture);
            }
        }
        
        public static string LowMemory_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308756), resourceCulture);
            }
        }
        
        public static string LowStorageSpace {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308793), resourceCulture);
            }
        }
        
        public static string LowStorageSpaceSystem {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308943), resourceCulture);
            }
        }
        
        public static string MACAddress {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308971), resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308990), resourceCulture);
            }
        }
        
        public static string Minute_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308873), resourceCulture);
            }
        }
        
        public static string MobileUnregistered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308893), resourceCulture);
            }
        }
        
        public static string MobileUnregisteredNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308904), resourceCulture);
            }
        }
        
        public static string MoreCount {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309059), resourceCulture);
            }
        }
        
        public static string NewEventLog {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309075), resourceCulture);
            }
        }
        
        public static string NewEventLogNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309093), resourceCulture);
            }
        }
        
        public static string NewUpdates {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309003), resourceCulture);
            }
        }
        
        public static string Notes {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602294698), resourceCulture);
            }
        }
        
        public static string NotificationLimitReached {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309022), resourceCulture);
            }
        }
        
        public static string NotificationLimitReachedMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602309051), resourceCulture);
            }
        }
        
        public static string NotificationLimitRemove {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307153), resourceCulture);
            }
        }
        
        public static string NotificationNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307199), resourceCulture);
            }
        }
        
        public static string NotificationServiceError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307080), resourceCulture);
            }
        }
        
        public static string NotificationTaskFailed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307109), resourceCulture);
            }
        }
        
        public static string NotificationTaskFailedInstantly {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307268), resourceCulture);
            }
        }
        
        public static string NotificationTaskOnComputer {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307322), resourceCulture);
            }
        }
        
        public static string NotificationTaskRanFor {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307225), resourceCulture);
            }
        }
        
        public static string NotificationTaskSuccess {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307240), resourceCulture);
            }
        }
        
        public static string NotificationTaskSuccessCount {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307398), resourceCulture);
            }
        }
        
        public static string NotificationTaskSuccessCount_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307431), resourceCulture);
            }
        }
        
        public static string NotificationTaskSystemCount {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307345), resourceCulture);
            }
        }
        
        public static string NotificationTaskSystemCount_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307379), resourceCulture);
            }
        }
        
        public static string NotificationTaskTitle {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307566), resourceCulture);
            }
        }
        
        public static string NotificationTaskTook {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307466), resourceCulture);
            }
        }
        
        public static string OtherNetworkDevice {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307475), resourceCulture);
            }
        }
        
        public static string OtherNetworkDevice_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307518), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307678), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailedMaxFileSizeExceeded {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307701), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailedMissing {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307633), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailedToDownload {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307809), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailedToReadMetadata {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307734), resourceCulture);
            }
        }
        
        public static string PatchCustomTitleProvisioningFailedUnknownError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307931), resourceCulture);
            }
        }
        
        public static string PatchManagementErrorsDuring3PPPatching {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307842), resourceCulture);
            }
        }
        
        public static string PatchManagementErrorsDuringOsPatching {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307901), resourceCulture);
            }
        }
        
        public static string PatchManagementErrorsDuringPatchingEntry {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602308073), resourceCulture);
            }
        }
        
        public static string PatchManagementErrorsDuringPatchingEntry_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307994), resourceCulture);
            }
        }
        
        public static string PatchManagementNewPendingPatches {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306128), resourceCulture);
            }
        }
        
        public static string PatchManagementNewPendingPatches_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306149), resourceCulture);
            }
        }
        
        public static string PendingRebootRequired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306067), resourceCulture);
            }
        }
        
        public static string PendingRebootRequiredWithReason {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306111), resourceCulture);
            }
        }
        
        public static string PerformanceCounter {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306261), resourceCulture);
            }
        }
        
        public static string PerformanceCounterMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306304), resourceCulture);
            }
        }
        
        public static string PerformanceCounterMessageWithInstance {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306208), resourceCulture);
            }
        }
        
        public static string PingError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306380), resourceCulture);
            }
        }
        
        public static string PingError_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306396), resourceCulture);
            }
        }
        
        public static string PingSuccess {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306401), resourceCulture);
            }
        }
        
        public static string PluginNotificationNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306419), resourceCulture);
            }
        }
        
        public static string PortClosed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306322), resourceCulture);
            }
        }
        
        public static string ProbeOfflineDevices {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306337), resourceCulture);
            }
        }
        
        public static string ProcessCPU {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306507), resourceCulture);
            }
        }
        
        public static string ProcessCPU_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306526), resourceCulture);
            }
        }
        
        public static string ProcessNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306534), resourceCulture);
            }
        }
        
        public static string ProcessNotResponding {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306552), resourceCulture);
            }
        }
        
        public static string ProcessStarted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306449), resourceCulture);
            }
        }
        
        public static string ProcessStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306472), resourceCulture);
            }
        }
        
        public static string ProcessUsage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306635), resourceCulture);
            }
        }
        
        public static string ProcessUsagePercentage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306656), resourceCulture);
            }
        }
        
        public static string RansomwareProtectionDetection {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306683), resourceCulture);
            }
        }
        
        public static string RansomwareProtectionDetectionNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306591), resourceCulture);
            }
        }
        
        public static string RegionNotificationNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306615), resourceCulture);
            }
        }
        
        public static string RenewSubscription {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602300190), resourceCulture);
            }
        }
        
        public static string ReportGenerated {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306774), resourceCulture);
            }
        }
        
        public static string ReportGeneratedError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306812), resourceCulture);
            }
        }
        
        public static string RevisedUpdates {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306693), resourceCulture);
            }
        }
        
        public static string RPM {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306732), resourceCulture);
            }
        }
        
        public static string RuleFired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306726), resourceCulture);
            }
        }
        
        public static string RuleFiredAdditionalNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306742), resourceCulture);
            }
        }
        
        public static string RuleFiredCondition {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306900), resourceCulture);
            }
        }
        
        public static string RuleFiredCondition_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306939), resourceCulture);
            }
        }
        
        public static string RuleFiredNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306843), resourceCulture);
            }
        }
        
        public static string SCOMAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306863), resourceCulture);
            }
        }
        
        public static string SCOMAlert_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306879), resourceCulture);
            }
        }
        
        public static string SCOMAlertAndWarningsTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307016), resourceCulture);
            }
        }
        
        public static string SCOMAlertAndWarningsTriggered_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602307068), resourceCulture);
            }
        }
        
        public static string SCOMAlertsAndWarningsTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602306965), resourceCulture);
            }
        }
        
        public static string SCOMAlertsAndWarningTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313292), resourceCulture);
            }
        }
        
        public static string SCOMAlertsAndWarningTriggered_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313328), resourceCulture);
            }
        }
        
        public static string SCOMAlertTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313241), resourceCulture);
            }
        }
        
        public static string SCOMAlertTriggered_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313252), resourceCulture);
            }
        }
        
        public static string SCOMNotificationNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313412), resourceCulture);
            }
        }
        
        public static string SCOMWarning {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313453), resourceCulture);
            }
        }
        
        public static string SCOMWarning_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313471), resourceCulture);
            }
        }
        
        public static string SCOMWarningTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313370), resourceCulture);
            }
        }
        
        public static string SCOMWarningTriggered_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313379), resourceCulture);
            }
        }
        
        public static string Second {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313541), resourceCulture);
            }
        }
        
        public static string Second_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313556), resourceCulture);
            }
        }
        
        public static string ServiceMissed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313576), resourceCulture);
            }
        }
        
        public static string ServiceNotStarted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313484), resourceCulture);
            }
        }
        
        public static string ServicesNotStarted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313492), resourceCulture);
            }
        }
        
        public static string ServicesStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313531), resourceCulture);
            }
        }
        
        public static string ServiceStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313665), resourceCulture);
            }
        }
        
        public static string Shutdown {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313688), resourceCulture);
            }
        }
        
        public static string SlackDeactivated {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313701), resourceCulture);
            }
        }
        
        public static string SlackDeactivatedReason {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313614), resourceCulture);
            }
        }
        
        public static string SlackRefusedAccessToken {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313641), resourceCulture);
            }
        }
        
        public static string SlackRefusedMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313655), resourceCulture);
            }
        }
        
        public static string SlackRequiresSubscription {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313809), resourceCulture);
            }
        }
        
        public static string SMARTDiskError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313841), resourceCulture);
            }
        }
        
        public static string SNMPAlert {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313736), resourceCulture);
            }
        }
        
        public static string SNMPAlertPreviousValue {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313752), resourceCulture);
            }
        }
        
        public static string SNMPCurrentValue {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313779), resourceCulture);
            }
        }
        
        public static string SNMPCurrentValue_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313948), resourceCulture);
            }
        }
        
        public static string SNMPNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313978), resourceCulture);
            }
        }
        
        public static string SNMPValue {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313975), resourceCulture);
            }
        }
        
        public static string SNMPValueChanged {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313863), resourceCulture);
            }
        }
        
        public static string SNMPValueDifference {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313904), resourceCulture);
            }
        }
        
        public static string SNMPValueGreaterThan {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314058), resourceCulture);
            }
        }
        
        public static string SNMPValueLessThan {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314067), resourceCulture);
            }
        }
        
        public static string SQLFilterDetails {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314107), resourceCulture);
            }
        }
        
        public static string SQLFilterFailed {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313988), resourceCulture);
            }
        }
        
        public static string SQLFilterNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314026), resourceCulture);
            }
        }
        
        public static string SQLFilterTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314046), resourceCulture);
            }
        }
        
        public static string SQLFilterTriggeredMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314181), resourceCulture);
            }
        }
        
        public static string SQLFilterTriggeredMessage_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314213), resourceCulture);
            }
        }
        
        public static string SQLServerLargeDatabase {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314142), resourceCulture);
            }
        }
        
        public static string SQLServerLargeDatabaseNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602314169), resourceCulture);
            }
        }
        
        public static string SQLServerLongQuery {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312284), resourceCulture);
            }
        }
        
        public static string SQLServerLongQuery_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312291), resourceCulture);
            }
        }
        
        public static string SQLServerLongQueryMessage {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312195), resourceCulture);
            }
        }
        
        public static string SQLServerLongQueryNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312227), resourceCulture);
            }
        }
        
        public static string SSLExpired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312386), resourceCulture);
            }
        }
        
        public static string SSLExpiredToday {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312401), resourceCulture);
            }
        }
        
        public static string SSLExpiredYesterday {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312423), resourceCulture);
            }
        }
        
        public static string SSLExpires {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312321), resourceCulture);
            }
        }
        
        public static string SSLExpiresToday {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312340), resourceCulture);
            }
        }
        
        public static string SSLExpiresTomorrow {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312378), resourceCulture);
            }
        }
        
        public static string Startup {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312513), resourceCulture);
            }
        }
        
        public static string Statistics {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312543), resourceCulture);
            }
        }
        
        public static string StorageCraftBackupFail {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312546), resourceCulture);
            }
        }
        
        public static string StorageCraftBackupFailNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312461), resourceCulture);
            }
        }
        
        public static string StorageCraftBackupSuccess {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312496), resourceCulture);
            }
        }
        
        public static string StorageCraftBackupSuccessNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312656), resourceCulture);
            }
        }
        
        public static string StorageCraftLicenceExpiration {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312676), resourceCulture);
            }
        }
        
        public static string StorageCraftLicenceExpiration_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312584), resourceCulture);
            }
        }
        
        public static string StorageCraftLicenceExpirationNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312625), resourceCulture);
            }
        }
        
        public static string StorageCraftLicenceExpired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312809), resourceCulture);
            }
        }
        
        public static string SubscriptionExpired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312716), resourceCulture);
            }
        }
        
        public static string SubscriptionExpires {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312726), resourceCulture);
            }
        }
        
        public static string SubscriptionExpiresToday {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312768), resourceCulture);
            }
        }
        
        public static string SubscriptionExpiresTomorrow {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312925), resourceCulture);
            }
        }
        
        public static string Suspend {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312959), resourceCulture);
            }
        }
        
        public static string SynchronizationError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312845), resourceCulture);
            }
        }
        
        public static string SynchronizationStatus {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312874), resourceCulture);
            }
        }
        
        public static string SystemBackOnline {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312886), resourceCulture);
            }
        }
        
        public static string SystemBackOnline_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313051), resourceCulture);
            }
        }
        
        public static string SystemOffline {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313081), resourceCulture);
            }
        }
        
        public static string SystemOffline_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602312973), resourceCulture);
            }
        }
        
        public static string SystemOfflineNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313002), resourceCulture);
            }
        }
        
        public static string SystemOfflineNote_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313010), resourceCulture);
            }
        }
        
        public static string SystemOfflineNote2 {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313183), resourceCulture);
            }
        }
        
        public static string SystemOfflineNote2_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313210), resourceCulture);
            }
        }
        
        public static string Temperature {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313114), resourceCulture);
            }
        }
        
        public static string Threat {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313132), resourceCulture);
            }
        }
        
        public static string TopProcesses {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602313127), resourceCulture);
            }
        }
        
        public static string TrialEnded {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311244), resourceCulture);
            }
        }
        
        public static string UsbDeviceInserted {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311259), resourceCulture);
            }
        }
        
        public static string UsbDeviceRemoved {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311267), resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311180), resourceCulture);
            }
        }
        
        public static string UserAndIP {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311173), resourceCulture);
            }
        }
        
        public static string UserLocked {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311189), resourceCulture);
            }
        }
        
        public static string UserLoggedIn {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311208), resourceCulture);
            }
        }
        
        public static string UserLoggedOut {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311369), resourceCulture);
            }
        }
        
        public static string UsersLocked {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311389), resourceCulture);
            }
        }
        
        public static string UsersLoggedIn {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311407), resourceCulture);
            }
        }
        
        public static string UsersLoggedOut {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311411), resourceCulture);
            }
        }
        
        public static string UserSupportRequest {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311322), resourceCulture);
            }
        }
        
        public static string VMWareAlarmNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311329), resourceCulture);
            }
        }
        
        public static string VMWareAlarmTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311351), resourceCulture);
            }
        }
        
        public static string VMWareAlarmTriggered_Plural {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311508), resourceCulture);
            }
        }
        
        public static string WakeUp {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311542), resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311425), resourceCulture);
            }
        }
        
        public static string WebSitesStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311455), resourceCulture);
            }
        }
        
        public static string WebSiteStopped {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311461), resourceCulture);
            }
        }
        
        public static string WebsiteUnavailable {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311628), resourceCulture);
            }
        }
        
        public static string WindowUpdatesRestartRequired {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311635), resourceCulture);
            }
        }
        
        public static string WindowUpdatesRestartRequiredNote {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311672), resourceCulture);
            }
        }
        
        public static string WorkflowAlreadyRunning {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311597), resourceCulture);
            }
        }
        
        public static string WorkflowNotificationParametersError {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311756), resourceCulture);
            }
        }
        
        public static string WorkflowTriggered {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311782), resourceCulture);
            }
        }
        
        public static string WorkflowTriggerNotSupported {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311694), resourceCulture);
            }
        }
        
        public static string WSUSSynchronization {
            get {
                return ResourceManager.GetString(StringKeys.bz(-1602311728), resourceCulture);
            }
        }
    }
}
