namespace RalleZa.Autotask.AutotaskWS {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProduct : Entity {
        
        private object createDateField;
        
        private object accountIDField;
        
        private object activeField;
        
        private object dailyCostField;
        
        private object hourlyCostField;
        
        private object installDateField;
        
        private object monthlyCostField;
        
        private object notesField;
        
        private object numberOfUsersField;
        
        private object perUseCostField;
        
        private object productIDField;
        
        private object referenceNumberField;
        
        private object referenceTitleField;
        
        private object serialNumberField;
        
        private object setupFeeField;
        
        private object warrantyExpirationDateField;
        
        private object contractIDField;
        
        private object serviceIDField;
        
        private object serviceBundleIDField;
        
        private object typeField;
        
        private object locationField;
        
        private object contactIDField;
        
        private object vendorIDField;
        
        private object installedByIDField;
        
        private object installedByContactIDField;
        
        private object parentInstalledProductIDField;
        
        private object lastModifiedTimeField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object serviceLevelAgreementIDField;
        
        private object accountPhysicalLocationIDField;
        
        private object rMMDeviceIDField;
        
        private object rMMDeviceUIDField;
        
        private object rMMDeviceAuditArchitectureIDField;
        
        private object rMMDeviceAuditDescriptionField;
        
        private object rMMDeviceAuditDisplayAdaptorIDField;
        
        private object rMMDeviceAuditDomainIDField;
        
        private object rMMDeviceAuditExternalIPAddressField;
        
        private object rMMDeviceAuditHostnameField;
        
        private object rMMDeviceAuditIPAddressField;
        
        private object rMMDeviceAuditMacAddressField;
        
        private object rMMDeviceAuditManufacturerIDField;
        
        private object rMMDeviceAuditMemoryBytesField;
        
        private object rMMDeviceAuditModelIDField;
        
        private object rMMDeviceAuditMotherboardIDField;
        
        private object rMMDeviceAuditOperatingSystemField;
        
        private object rMMDeviceAuditProcessorIDField;
        
        private object rMMDeviceAuditServicePackIDField;
        
        private object rMMDeviceAuditStorageBytesField;
        
        private object rMMDeviceAuditDeviceTypeIDField;
        
        private object rMMDeviceAuditSNMPLocationField;
        
        private object rMMDeviceAuditSNMPNameField;
        
        private object rMMDeviceAuditSNMPContactField;
        
        private object rMMDeviceAuditMobileNetworkOperatorIDField;
        
        private object rMMDeviceAuditMobileNumberField;
        
        private object rMMDeviceAuditMissingPatchCountField;
        
        private object rMMOpenAlertCountField;
        
        private object rMMDeviceAuditLastUserField;
        
        private object obveniaSerialNumberField;
        
        private object obveniaInternalIPField;
        
        private object obveniaRemoteIPField;
        
        private object obveniaHostnameField;
        
        private object obveniaProtectedKilobytesField;
        
        private object obveniaUsedKilobytesField;
        
        private object obveniaAvailableKilobytesField;
        
        private object obveniaPercentageUsedField;
        
        private object obveniaOffsiteUsedBytesField;
        
        private object obveniaOSVersionIDField;
        
        private object obveniaZFSVersionIDField;
        
        private object obveniaKernelVersionIDField;
        
        private object obveniaNICSpeedKilobitsPerSecondField;
        
        private object obveniaDeviceMemoryMegabytesField;
        
        private object obveniaUptimeSecondsField;
        
        private object obveniaNumberOfAgentsField;
        
        private object obveniaNumberOfDrivesField;
        
        private object obveniaDrivesErrorsField;
        
        private object obveniaNumberOfVolumesField;
        
        private object obveniaLastCheckInDateTimeField;
        
        private object rMMDeviceAuditAntivirusStatusIDField;
        
        private object rMMDeviceAuditBackupStatusIDField;
        
        private object rMMDeviceAuditPatchStatusIDField;
        
        private object rMMDeviceAuditSoftwareStatusIDField;
        
        private object lastActivityPersonIDField;
        
        private object lastActivityPersonTypeField;
        
        private object createdByPersonIDField;
        
        private object apiVendorIDField;
        
        private object deviceNetworkingIDField;
        
        private object installedProductCategoryIDField;
        
        private object sourceCostIDField;
        
        private object sourceCostTypeField;
        
        private object impersonatorCreatorResourceIDField;
        
        public InstalledProduct() {
        }
        
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object DailyCost {
            get {
                return this.dailyCostField;
            }
            set {
                this.dailyCostField = value;
            }
        }
        
        public object HourlyCost {
            get {
                return this.hourlyCostField;
            }
            set {
                this.hourlyCostField = value;
            }
        }
        
        public object InstallDate {
            get {
                return this.installDateField;
            }
            set {
                this.installDateField = value;
            }
        }
        
        public object MonthlyCost {
            get {
                return this.monthlyCostField;
            }
            set {
                this.monthlyCostField = value;
            }
        }
        
        public object Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public object NumberOfUsers {
            get {
                return this.numberOfUsersField;
            }
            set {
                this.numberOfUsersField = value;
            }
        }
        
        public object PerUseCost {
            get {
                return this.perUseCostField;
            }
            set {
                this.perUseCostField = value;
            }
        }
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public object ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        public object ReferenceTitle {
            get {
                return this.referenceTitleField;
            }
            set {
                this.referenceTitleField = value;
            }
        }
        
        public object SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public object SetupFee {
            get {
                return this.setupFeeField;
            }
            set {
                this.setupFeeField = value;
            }
        }
        
        public object WarrantyExpirationDate {
            get {
                return this.warrantyExpirationDateField;
            }
            set {
                this.warrantyExpirationDateField = value;
            }
        }
        
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        public object ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        public object ServiceBundleID {
            get {
                return this.serviceBundleIDField;
            }
            set {
                this.serviceBundleIDField = value;
            }
        }
        
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public object Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        public object VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        public object InstalledByID {
            get {
                return this.installedByIDField;
            }
            set {
                this.installedByIDField = value;
            }
        }
        
        public object InstalledByContactID {
            get {
                return this.installedByContactIDField;
            }
            set {
                this.installedByContactIDField = value;
            }
        }
        
        public object ParentInstalledProductID {
            get {
                return this.parentInstalledProductIDField;
            }
            set {
                this.parentInstalledProductIDField = value;
            }
        }
        
        public object LastModifiedTime {
            get {
                return this.lastModifiedTimeField;
            }
            set {
                this.lastModifiedTimeField = value;
            }
        }
        
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        public object ContractServiceBundleID {
            get {
                return this.contractServiceBundleIDField;
            }
            set {
                this.contractServiceBundleIDField = value;
            }
        }
        
        public object ServiceLevelAgreementID {
            get {
                return this.serviceLevelAgreementIDField;
            }
            set {
                this.serviceLevelAgreementIDField = value;
            }
        }
        
        public object AccountPhysicalLocationID {
            get {
                return this.accountPhysicalLocationIDField;
            }
            set {
                this.accountPhysicalLocationIDField = value;
            }
        }
        
        public object RMMDeviceID {
            get {
                return this.rMMDeviceIDField;
            }
            set {
                this.rMMDeviceIDField = value;
            }
        }
        
        public object RMMDeviceUID {
            get {
                return this.rMMDeviceUIDField;
            }
            set {
                this.rMMDeviceUIDField = value;
            }
        }
        
        public object RMMDeviceAuditArchitectureID {
            get {
                return this.rMMDeviceAuditArchitectureIDField;
            }
            set {
                this.rMMDeviceAuditArchitectureIDField = value;
            }
        }
        
        public object RMMDeviceAuditDescription {
            get {
                return this.rMMDeviceAuditDescriptionField;
            }
            set {
                this.rMMDeviceAuditDescriptionField = value;
            }
        }
        
        public object RMMDeviceAuditDisplayAdaptorID {
            get {
                return this.rMMDeviceAuditDisplayAdaptorIDField;
            }
            set {
                this.rMMDeviceAuditDisplayAdaptorIDField = value;
            }
        }
        
        public object RMMDeviceAuditDomainID {
            get {
                return this.rMMDeviceAuditDomainIDField;
            }
            set {
                this.rMMDeviceAuditDomainIDField = value;
            }
        }
        
        public object RMMDeviceAuditExternalIPAddress {
            get {
                return this.rMMDeviceAuditExternalIPAddressField;
            }
            set {
                this.rMMDeviceAuditExternalIPAddressField = value;
            }
        }
        
        public object RMMDeviceAuditHostname {
            get {
                return this.rMMDeviceAuditHostnameField;
            }
            set {
                this.rMMDeviceAuditHostnameField = value;
            }
        }
        
        public object RMMDeviceAuditIPAddress {
            get {
                return this.rMMDeviceAuditIPAddressField;
            }
            set {
                this.rMMDeviceAuditIPAddressField = value;
            }
        }
        
        public object RMMDeviceAuditMacAddress {
            get {
                return this.rMMDeviceAuditMacAddressField;
            }
            set {
                this.rMMDeviceAuditMacAddressField = value;
            }
        }
        
        public object RMMDeviceAuditManufacturerID {
            get {
                return this.rMMDeviceAuditManufacturerIDField;
            }
            set {
                this.rMMDeviceAuditManufacturerIDField = value;
            }
        }
        
        public object RMMDeviceAuditMemoryBytes {
            get {
                return this.rMMDeviceAuditMemoryBytesField;
            }
            set {
                this.rMMDeviceAuditMemoryBytesField = value;
            }
        }
        
        public object RMMDeviceAuditModelID {
            get {
                return this.rMMDeviceAuditModelIDField;
            }
            set {
                this.rMMDeviceAuditModelIDField = value;
            }
        }
        
        public object RMMDeviceAuditMotherboardID {
            get {
                return this.rMMDeviceAuditMotherboardIDField;
            }
            set {
                this.rMMDeviceAuditMotherboardIDField = value;
            }
        }
        
        public object RMMDeviceAuditOperatingSystem {
            get {
                return this.rMMDeviceAuditOperatingSystemField;
            }
            set {
                this.rMMDeviceAuditOperatingSystemField = value;
            }
        }
        
        public object RMMDeviceAuditProcessorID {
            get {
                return this.rMMDeviceAuditProcessorIDField;
            }
            set {
                this.rMMDeviceAuditProcessorIDField = value;
            }
        }
        
        public object RMMDeviceAuditServicePackID {
            get {
                return this.rMMDeviceAuditServicePackIDField;
            }
            set {
                this.rMMDeviceAuditServicePackIDField = value;
            }
        }
        
        public object RMMDeviceAuditStorageBytes {
            get {
                return this.rMMDeviceAuditStorageBytesField;
            }
            set {
                this.rMMDeviceAuditStorageBytesField = value;
            }
        }
        
        public object RMMDeviceAuditDeviceTypeID {
            get {
                return this.rMMDeviceAuditDeviceTypeIDField;
            }
            set {
                this.rMMDeviceAuditDeviceTypeIDField = value;
            }
        }
        
        public object RMMDeviceAuditSNMPLocation {
            get {
                return this.rMMDeviceAuditSNMPLocationField;
            }
            set {
                this.rMMDeviceAuditSNMPLocationField = value;
            }
        }
        
        public object RMMDeviceAuditSNMPName {
            get {
                return this.rMMDeviceAuditSNMPNameField;
            }
            set {
                this.rMMDeviceAuditSNMPNameField = value;
            }
        }
        
        public object RMMDeviceAuditSNMPContact {
            get {
                return this.rMMDeviceAuditSNMPContactField;
            }
            set {
                this.rMMDeviceAuditSNMPContactField = value;
            }
        }
        
        public object RMMDeviceAuditMobileNetworkOperatorID {
            get {
                return this.rMMDeviceAuditMobileNetworkOperatorIDField;
            }
            set {
                this.rMMDeviceAuditMobileNetworkOperatorIDField = value;
            }
        }
        
        public object RMMDeviceAuditMobileNumber {
            get {
                return this.rMMDeviceAuditMobileNumberField;
            }
            set {
                this.rMMDeviceAuditMobileNumberField = value;
            }
        }
        
        public object RMMDeviceAuditMissingPatchCount {
            get {
                return this.rMMDeviceAuditMissingPatchCountField;
            }
            set {
                this.rMMDeviceAuditMissingPatchCountField = value;
            }
        }
        
        public object RMMOpenAlertCount {
            get {
                return this.rMMOpenAlertCountField;
            }
            set {
                this.rMMOpenAlertCountField = value;
            }
        }
        
        public object RMMDeviceAuditLastUser {
            get {
                return this.rMMDeviceAuditLastUserField;
            }
            set {
                this.rMMDeviceAuditLastUserField = value;
            }
        }
        
        public object ObveniaSerialNumber {
            get {
                return this.obveniaSerialNumberField;
            }
            set {
                this.obveniaSerialNumberField = value;
            }
        }
        
        public object ObveniaInternalIP {
            get {
                return this.obveniaInternalIPField;
            }
            set {
                this.obveniaInternalIPField = value;
            }
        }
        
        public object ObveniaRemoteIP {
            get {
                return this.obveniaRemoteIPField;
            }
            set {
                this.obveniaRemoteIPField = value;
            }
        }
        
        public object ObveniaHostname {
            get {
                return this.obveniaHostnameField;
            }
            set {
                this.obveniaHostnameField = value;
            }
        }
        
        public object ObveniaProtectedKilobytes {
            get {
                return this.obveniaProtectedKilobytesField;
            }
            set {
                this.obveniaProtectedKilobytesField = value;
            }
        }
        
        public object ObveniaUsedKilobytes {
            get {
                return this.obveniaUsedKilobytesField;
            }
            set {
                this.obveniaUsedKilobytesField = value;
            }
        }
        
        public object ObveniaAvailableKilobytes {
            get {
                return this.obveniaAvailableKilobytesField;
            }
            set {
                this.obveniaAvailableKilobytesField = value;
            }
        }
        
        public object ObveniaPercentageUsed {
            get {
                return this.obveniaPercentageUsedField;
            }
            set {
                this.obveniaPercentageUsedField = value;
            }
        }
        
        public object ObveniaOffsiteUsedBytes {
            get {
                return this.obveniaOffsiteUsedBytesField;
            }
            set {
                this.obveniaOffsiteUsedBytesField = value;
            }
        }
        
        public object ObveniaOSVersionID {
            get {
                return this.obveniaOSVersionIDField;
            }
            set {
                this.obveniaOSVersionIDField = value;
            }
        }
        
        public object ObveniaZFSVersionID {
            get {
                return this.obveniaZFSVersionIDField;
            }
            set {
                this.obveniaZFSVersionIDField = value;
            }
        }
        
        public object ObveniaKernelVersionID {
            get {
                return this.obveniaKernelVersionIDField;
            }
            set {
                this.obveniaKernelVersionIDField = value;
            }
        }
        
        public object ObveniaNICSpeedKilobitsPerSecond {
            get {
                return this.obveniaNICSpeedKilobitsPerSecondField;
            }
            set {
                this.obveniaNICSpeedKilobitsPerSecondField = value;
            }
        }
        
        public object ObveniaDeviceMemoryMegabytes {
            get {
                return this.obveniaDeviceMemoryMegabytesField;
            }
            set {
                this.obveniaDeviceMemoryMegabytesField = value;
            }
        }
        
        public object ObveniaUptimeSeconds {
            get {
                return this.obveniaUptimeSecondsField;
            }
            set {
                this.obveniaUptimeSecondsField = value;
            }
        }
        
        public object ObveniaNumberOfAgents {
            get {
                return this.obveniaNumberOfAgentsField;
            }
            set {
                this.obveniaNumberOfAgentsField = value;
            }
        }
        
        public object ObveniaNumberOfDrives {
            get {
                return this.obveniaNumberOfDrivesField;
            }
            set {
                this.obveniaNumberOfDrivesField = value;
            }
        }
        
        public object ObveniaDrivesErrors {
            get {
                return this.obveniaDrivesErrorsField;
            }
            set {
                this.obveniaDrivesErrorsField = value;
            }
        }
        
        public object ObveniaNumberOfVolumes {
            get {
                return this.obveniaNumberOfVolumesField;
            }
            set {
                this.obveniaNumberOfVolumesField = value;
            }
        }
        
        public object ObveniaLastCheckInDateTime {
            get {
                return this.obveniaLastCheckInDateTimeField;
            }
            set {
                this.obveniaLastCheckInDateTimeField = value;
            }
        }
        
        public object RMMDeviceAuditAntivirusStatusID {
            get {
                return this.rMMDeviceAuditAntivirusStatusIDField;
            }
            set {
                this.rMMDeviceAuditAntivirusStatusIDField = value;
            }
        }
        
        public object RMMDeviceAuditBackupStatusID {
            get {
                return this.rMMDeviceAuditBackupStatusIDField;
            }
            set {
                this.rMMDeviceAuditBackupStatusIDField = value;
            }
        }
        
        public object RMMDeviceAuditPatchStatusID {
            get {
                return this.rMMDeviceAuditPatchStatusIDField;
            }
            set {
                this.rMMDeviceAuditPatchStatusIDField = value;
            }
        }
        
        public object RMMDeviceAuditSoftwareStatusID {
            get {
                return this.rMMDeviceAuditSoftwareStatusIDField;
            }
            set {
                this.rMMDeviceAuditSoftwareStatusIDField = value;
            }
        }
        
        public object LastActivityPersonID {
            get {
                return this.lastActivityPersonIDField;
            }
            set {
                this.lastActivityPersonIDField = value;
            }
        }
        
        public object LastActivityPersonType {
            get {
                return this.lastActivityPersonTypeField;
            }
            set {
                this.lastActivityPersonTypeField = value;
            }
        }
        
        public object CreatedByPersonID {
            get {
                return this.createdByPersonIDField;
            }
            set {
                this.createdByPersonIDField = value;
            }
        }
        
        public object ApiVendorID {
            get {
                return this.apiVendorIDField;
            }
            set {
                this.apiVendorIDField = value;
            }
        }
        
        public object DeviceNetworkingID {
            get {
                return this.deviceNetworkingIDField;
            }
            set {
                this.deviceNetworkingIDField = value;
            }
        }
        
        public object InstalledProductCategoryID {
            get {
                return this.installedProductCategoryIDField;
            }
            set {
                this.installedProductCategoryIDField = value;
            }
        }
        
        public object SourceCostID {
            get {
                return this.sourceCostIDField;
            }
            set {
                this.sourceCostIDField = value;
            }
        }
        
        public object SourceCostType {
            get {
                return this.sourceCostTypeField;
            }
            set {
                this.sourceCostTypeField = value;
            }
        }
        
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductBillingProductAssociation : Entity {
        
        private object installedProductIDField;
        
        private object billingProductIDField;
        
        private object effectiveDateField;
        
        private object expirationDateField;
        
        public InstalledProductBillingProductAssociation() {
        }
        
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        public object BillingProductID {
            get {
                return this.billingProductIDField;
            }
            set {
                this.billingProductIDField = value;
            }
        }
        
        public object EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        public object ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductCategory : Entity {
        
        private object nameField;
        
        private object nicknameField;
        
        private object activeField;
        
        private object displayColorRGBField;
        
        private object globalDefaultField;
        
        private object clientPortalDefaultField;
        
        public InstalledProductCategory() {
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object DisplayColorRGB {
            get {
                return this.displayColorRGBField;
            }
            set {
                this.displayColorRGBField = value;
            }
        }
        
        public object GlobalDefault {
            get {
                return this.globalDefaultField;
            }
            set {
                this.globalDefaultField = value;
            }
        }
        
        public object ClientPortalDefault {
            get {
                return this.clientPortalDefaultField;
            }
            set {
                this.clientPortalDefaultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductCategoryUdfAssociation : Entity {
        
        private object installedProductCategoryIDField;
        
        private object userDefinedFieldDefinitionIDField;
        
        private object isRequiredField;
        
        public InstalledProductCategoryUdfAssociation() {
        }
        
        public object InstalledProductCategoryID {
            get {
                return this.installedProductCategoryIDField;
            }
            set {
                this.installedProductCategoryIDField = value;
            }
        }
        
        public object UserDefinedFieldDefinitionID {
            get {
                return this.userDefinedFieldDefinitionIDField;
            }
            set {
                this.userDefinedFieldDefinitionIDField = value;
            }
        }
        
        public object IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductNote : Entity {
        
        private object createDateTimeField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;
        
        private object installedProductIDField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object titleField;
        
        public InstalledProductNote() {
        }
        
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        public object ImpersonatorUpdaterResourceID {
            get {
                return this.impersonatorUpdaterResourceIDField;
            }
            set {
                this.impersonatorUpdaterResourceIDField = value;
            }
        }
        
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        public object NoteType {
            get {
                return this.noteTypeField;
            }
            set {
                this.noteTypeField = value;
            }
        }
        
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductType : Entity {
        
        private object nameField;
        
        private object activeField;
        
        public InstalledProductType() {
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductTypeUdfAssociation : Entity {
        
        private object installedProductTypeIdField;
        
        private object userDefinedFieldDefinitionIdField;
        
        private object requiredField;
        
        private object sortOrderField;
        
        public InstalledProductTypeUdfAssociation() {
        }
        
        public object InstalledProductTypeId {
            get {
                return this.installedProductTypeIdField;
            }
            set {
                this.installedProductTypeIdField = value;
            }
        }
        
        public object UserDefinedFieldDefinitionId {
            get {
                return this.userDefinedFieldDefinitionIdField;
            }
            set {
                this.userDefinedFieldDefinitionIdField = value;
            }
        }
        
        public object Required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        public object SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductWebhook : Entity {
        
        private object deactivationUrlField;
        
        private object activeField;
        
        private object readyField;
        
        private object isSubscribedToCreateEventsField;
        
        private object isSubscribedToDeleteEventsField;
        
        private object isSubscribedToUpdateEventsField;
        
        private object nameField;
        
        private object notificationEmailAddressField;
        
        private object ownerResourceIDField;
        
        private object secretKeyField;
        
        private object sendThresholdExceededNotificationField;
        
        private object webhookGUIDField;
        
        private object webhookUrlField;
        
        public InstalledProductWebhook() {
        }
        
        public object DeactivationUrl {
            get {
                return this.deactivationUrlField;
            }
            set {
                this.deactivationUrlField = value;
            }
        }
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object Ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        public object IsSubscribedToCreateEvents {
            get {
                return this.isSubscribedToCreateEventsField;
            }
            set {
                this.isSubscribedToCreateEventsField = value;
            }
        }
        
        public object IsSubscribedToDeleteEvents {
            get {
                return this.isSubscribedToDeleteEventsField;
            }
            set {
                this.isSubscribedToDeleteEventsField = value;
            }
        }
        
        public object IsSubscribedToUpdateEvents {
            get {
                return this.isSubscribedToUpdateEventsField;
            }
            set {
                this.isSubscribedToUpdateEventsField = value;
            }
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object NotificationEmailAddress {
            get {
                return this.notificationEmailAddressField;
            }
            set {
                this.notificationEmailAddressField = value;
            }
        }
        
        public object OwnerResourceID {
            get {
                return this.ownerResourceIDField;
            }
            set {
                this.ownerResourceIDField = value;
            }
        }
        
        public object SecretKey {
            get {
                return this.secretKeyField;
            }
            set {
                this.secretKeyField = value;
            }
        }
        
        public object SendThresholdExceededNotification {
            get {
                return this.sendThresholdExceededNotificationField;
            }
            set {
                this.sendThresholdExceededNotificationField = value;
            }
        }
        
        public object WebhookGUID {
            get {
                return this.webhookGUIDField;
            }
            set {
                this.webhookGUIDField = value;
            }
        }
        
        public object WebhookUrl {
            get {
                return this.webhookUrlField;
            }
            set {
                this.webhookUrlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductWebhookExcludedResource : Entity {
        
        private object resourceIDField;
        
        private object webhookIDField;
        
        public InstalledProductWebhookExcludedResource() {
        }
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object WebhookID {
            get {
                return this.webhookIDField;
            }
            set {
                this.webhookIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductWebhookField : Entity {
        
        private object fieldIDField;
        
        private object isDisplayAlwaysFieldField;
        
        private object isSubscribedFieldField;
        
        private object webhookIDField;
        
        public InstalledProductWebhookField() {
        }
        
        public object FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
            }
        }
        
        public object IsDisplayAlwaysField {
            get {
                return this.isDisplayAlwaysFieldField;
            }
            set {
                this.isDisplayAlwaysFieldField = value;
            }
        }
        
        public object IsSubscribedField {
            get {
                return this.isSubscribedFieldField;
            }
            set {
                this.isSubscribedFieldField = value;
            }
        }
        
        public object WebhookID {
            get {
                return this.webhookIDField;
            }
            set {
                this.webhookIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class InstalledProductWebhookUdfField : Entity {
        
        private object isDisplayAlwaysFieldField;
        
        private object isSubscribedFieldField;
        
        private object udfFieldIDField;
        
        private object webhookIDField;
        
        public InstalledProductWebhookUdfField() {
        }
        
        public object IsDisplayAlwaysField {
            get {
                return this.isDisplayAlwaysFieldField;
            }
            set {
                this.isDisplayAlwaysFieldField = value;
            }
        }
        
        public object IsSubscribedField {
            get {
                return this.isSubscribedFieldField;
            }
            set {
                this.isSubscribedFieldField = value;
            }
        }
        
        public object UdfFieldID {
            get {
                return this.udfFieldIDField;
            }
            set {
                this.udfFieldIDField = value;
            }
        }
        
        public object WebhookID {
            get {
                return this.webhookIDField;
            }
            set {
                this.webhookIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class IntegrationCodeCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IntegrationCodeCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ATWSIntegrationCodeCheckResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ATWSIntegrationCodeCheckResponse)(this.results[0]));
            }
        }
    }
}
