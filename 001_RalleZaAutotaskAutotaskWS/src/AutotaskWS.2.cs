namespace RalleZa.Autotask.AutotaskWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class QuoteTemplate : Entity {
        
        private object activeField;
        
        private object calculateTaxSeparatelyField;
        
        private object createdByField;
        
        private object createDateField;
        
        private object dateFormatField;
        
        private object descriptionField;
        
        private object displayCurrencySymbolField;
        
        private object displayTaxCategorySuperscriptsField;
        
        private object lastActivityDateField;
        
        private object lastActivityByField;
        
        private object nameField;
        
        private object numberFormatField;
        
        private object pageLayoutField;
        
        private object pageNumberFormatField;
        
        private object showEachTaxInGroupField;
        
        private object showGridHeaderField;
        
        private object showTaxCategoryField;
        
        private object showVerticalGridLinesField;
        
        private object currencyPositiveFormatField;
        
        private object currencyNegativeFormatField;
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object CalculateTaxSeparately {
            get {
                return this.calculateTaxSeparatelyField;
            }
            set {
                this.calculateTaxSeparatelyField = value;
            }
        }
        
        public object CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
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
        
        public object DisplayCurrencySymbol {
            get {
                return this.displayCurrencySymbolField;
            }
            set {
                this.displayCurrencySymbolField = value;
            }
        }
        
        public object DisplayTaxCategorySuperscripts {
            get {
                return this.displayTaxCategorySuperscriptsField;
            }
            set {
                this.displayTaxCategorySuperscriptsField = value;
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
        
        public object LastActivityBy {
            get {
                return this.lastActivityByField;
            }
            set {
                this.lastActivityByField = value;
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
        
        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }
        
        public object PageLayout {
            get {
                return this.pageLayoutField;
            }
            set {
                this.pageLayoutField = value;
            }
        }
        
        public object PageNumberFormat {
            get {
                return this.pageNumberFormatField;
            }
            set {
                this.pageNumberFormatField = value;
            }
        }
        
        public object ShowEachTaxInGroup {
            get {
                return this.showEachTaxInGroupField;
            }
            set {
                this.showEachTaxInGroupField = value;
            }
        }
        
        public object ShowGridHeader {
            get {
                return this.showGridHeaderField;
            }
            set {
                this.showGridHeaderField = value;
            }
        }
        
        public object ShowTaxCategory {
            get {
                return this.showTaxCategoryField;
            }
            set {
                this.showTaxCategoryField = value;
            }
        }
        
        public object ShowVerticalGridLines {
            get {
                return this.showVerticalGridLinesField;
            }
            set {
                this.showVerticalGridLinesField = value;
            }
        }
        
        public object CurrencyPositiveFormat {
            get {
                return this.currencyPositiveFormatField;
            }
            set {
                this.currencyPositiveFormatField = value;
            }
        }
        
        public object CurrencyNegativeFormat {
            get {
                return this.currencyNegativeFormatField;
            }
            set {
                this.currencyNegativeFormatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Resource : Entity {
        
        private object activeField;
        
        private object emailField;
        
        private object email2Field;
        
        private object email3Field;
        
        private object emailTypeCodeField;
        
        private object emailTypeCode2Field;
        
        private object emailTypeCode3Field;
        
        private object firstNameField;
        
        private object genderField;
        
        private object greetingField;
        
        private object homePhoneField;
        
        private object initialsField;
        
        private object lastNameField;
        
        private object locationIDField;
        
        private object middleNameField;
        
        private object mobilePhoneField;
        
        private object officeExtensionField;
        
        private object officePhoneField;
        
        private object resourceTypeField;
        
        private object suffixField;
        
        private object titleField;
        
        private object travelAvailabilityPctField;
        
        private object userNameField;
        
        private object userTypeField;
        
        private object defaultServiceDeskRoleIDField;
        
        private object dateFormatField;
        
        private object timeFormatField;
        
        private object passwordField;
        
        private object payrollTypeField;
        
        private object numberFormatField;
        
        private object accountingReferenceIDField;
        
        private object internalCostField;
        
        private object hireDateField;
        
        private object surveyResourceRatingField;
        
        private object licenseTypeField;
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public object Email2 {
            get {
                return this.email2Field;
            }
            set {
                this.email2Field = value;
            }
        }
        
        public object Email3 {
            get {
                return this.email3Field;
            }
            set {
                this.email3Field = value;
            }
        }
        
        public object EmailTypeCode {
            get {
                return this.emailTypeCodeField;
            }
            set {
                this.emailTypeCodeField = value;
            }
        }
        
        public object EmailTypeCode2 {
            get {
                return this.emailTypeCode2Field;
            }
            set {
                this.emailTypeCode2Field = value;
            }
        }
        
        public object EmailTypeCode3 {
            get {
                return this.emailTypeCode3Field;
            }
            set {
                this.emailTypeCode3Field = value;
            }
        }
        
        public object FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public object Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public object Greeting {
            get {
                return this.greetingField;
            }
            set {
                this.greetingField = value;
            }
        }
        
        public object HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }
        
        public object Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
            }
        }
        
        public object LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public object LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        public object MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        public object MobilePhone {
            get {
                return this.mobilePhoneField;
            }
            set {
                this.mobilePhoneField = value;
            }
        }
        
        public object OfficeExtension {
            get {
                return this.officeExtensionField;
            }
            set {
                this.officeExtensionField = value;
            }
        }
        
        public object OfficePhone {
            get {
                return this.officePhoneField;
            }
            set {
                this.officePhoneField = value;
            }
        }
        
        public object ResourceType {
            get {
                return this.resourceTypeField;
            }
            set {
                this.resourceTypeField = value;
            }
        }
        
        public object Suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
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
        
        public object TravelAvailabilityPct {
            get {
                return this.travelAvailabilityPctField;
            }
            set {
                this.travelAvailabilityPctField = value;
            }
        }
        
        public object UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public object UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        public object DefaultServiceDeskRoleID {
            get {
                return this.defaultServiceDeskRoleIDField;
            }
            set {
                this.defaultServiceDeskRoleIDField = value;
            }
        }
        
        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        public object TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                this.timeFormatField = value;
            }
        }
        
        public object Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public object PayrollType {
            get {
                return this.payrollTypeField;
            }
            set {
                this.payrollTypeField = value;
            }
        }
        
        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }
        
        public object AccountingReferenceID {
            get {
                return this.accountingReferenceIDField;
            }
            set {
                this.accountingReferenceIDField = value;
            }
        }
        
        public object InternalCost {
            get {
                return this.internalCostField;
            }
            set {
                this.internalCostField = value;
            }
        }
        
        public object HireDate {
            get {
                return this.hireDateField;
            }
            set {
                this.hireDateField = value;
            }
        }
        
        public object SurveyResourceRating {
            get {
                return this.surveyResourceRatingField;
            }
            set {
                this.surveyResourceRatingField = value;
            }
        }
        
        public object LicenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                this.licenseTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ResourceRole : Entity {
        
        private object departmentIDField;
        
        private object queueIDField;
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object activeField;
        
        public object DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
            }
        }
        
        public object QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ResourceRoleDepartment : Entity {
        
        private object departmentIDField;
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object activeField;
        
        private object defaultField;
        
        private object departmentLeadField;
        
        public object DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
            }
        }
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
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
        
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        public object DepartmentLead {
            get {
                return this.departmentLeadField;
            }
            set {
                this.departmentLeadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ResourceRoleQueue : Entity {
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object queueIDField;
        
        private object activeField;
        
        private object defaultField;
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        public object QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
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
        
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ResourceServiceDeskRole : Entity {
        
        private object resourceIDField;
        
        private object roleIDField;
        
        private object activeField;
        
        private object defaultField;
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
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
        
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ResourceSkill : Entity {
        
        private object resourceIDField;
        
        private object skillDescriptionField;
        
        private object skillIDField;
        
        private object skillLevelField;
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public object SkillDescription {
            get {
                return this.skillDescriptionField;
            }
            set {
                this.skillDescriptionField = value;
            }
        }
        
        public object SkillID {
            get {
                return this.skillIDField;
            }
            set {
                this.skillIDField = value;
            }
        }
        
        public object SkillLevel {
            get {
                return this.skillLevelField;
            }
            set {
                this.skillLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Role : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object systemRoleField;
        
        private object hourlyFactorField;
        
        private object hourlyRateField;
        
        private object quoteItemDefaultTaxCategoryIdField;
        
        private object activeField;
        
        private object isExcludedFromNewContractsField;
        
        private object roleTypeField;
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public object SystemRole {
            get {
                return this.systemRoleField;
            }
            set {
                this.systemRoleField = value;
            }
        }
        
        public object HourlyFactor {
            get {
                return this.hourlyFactorField;
            }
            set {
                this.hourlyFactorField = value;
            }
        }
        
        public object HourlyRate {
            get {
                return this.hourlyRateField;
            }
            set {
                this.hourlyRateField = value;
            }
        }
        
        public object QuoteItemDefaultTaxCategoryId {
            get {
                return this.quoteItemDefaultTaxCategoryIdField;
            }
            set {
                this.quoteItemDefaultTaxCategoryIdField = value;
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
        
        public object IsExcludedFromNewContracts {
            get {
                return this.isExcludedFromNewContractsField;
            }
            set {
                this.isExcludedFromNewContractsField = value;
            }
        }
        
        public object RoleType {
            get {
                return this.roleTypeField;
            }
            set {
                this.roleTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class SalesOrder : Entity {
        
        private object accountIDField;
        
        private object titleField;
        
        private object statusField;
        
        private object contactField;
        
        private object ownerResourceIDField;
        
        private object salesOrderDateField;
        
        private object promisedDueDateField;
        
        private object billToAddress1Field;
        
        private object billToAddress2Field;
        
        private object billToCityField;
        
        private object billToStateField;
        
        private object billToPostalCodeField;
        
        private object billToCountryField;
        
        private object shipToAddress1Field;
        
        private object shipToAddress2Field;
        
        private object shipToCityField;
        
        private object shipToStateField;
        
        private object shipToPostalCodeField;
        
        private object shipToCountryField;
        
        private object opportunityIDField;
        
        private object additionalBillToAddressInformationField;
        
        private object additionalShipToAddressInformationField;
        
        private object shipToCountryIDField;
        
        private object billToCountryIDField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object impersonatorCreatorResourceIDField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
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
        
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public object Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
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
        
        public object SalesOrderDate {
            get {
                return this.salesOrderDateField;
            }
            set {
                this.salesOrderDateField = value;
            }
        }
        
        public object PromisedDueDate {
            get {
                return this.promisedDueDateField;
            }
            set {
                this.promisedDueDateField = value;
            }
        }
        
        public object BillToAddress1 {
            get {
                return this.billToAddress1Field;
            }
            set {
                this.billToAddress1Field = value;
            }
        }
        
        public object BillToAddress2 {
            get {
                return this.billToAddress2Field;
            }
            set {
                this.billToAddress2Field = value;
            }
        }
        
        public object BillToCity {
            get {
                return this.billToCityField;
            }
            set {
                this.billToCityField = value;
            }
        }
        
        public object BillToState {
            get {
                return this.billToStateField;
            }
            set {
                this.billToStateField = value;
            }
        }
        
        public object BillToPostalCode {
            get {
                return this.billToPostalCodeField;
            }
            set {
                this.billToPostalCodeField = value;
            }
        }
        
        public object BillToCountry {
            get {
                return this.billToCountryField;
            }
            set {
                this.billToCountryField = value;
            }
        }
        
        public object ShipToAddress1 {
            get {
                return this.shipToAddress1Field;
            }
            set {
                this.shipToAddress1Field = value;
            }
        }
        
        public object ShipToAddress2 {
            get {
                return this.shipToAddress2Field;
            }
            set {
                this.shipToAddress2Field = value;
            }
        }
        
        public object ShipToCity {
            get {
                return this.shipToCityField;
            }
            set {
                this.shipToCityField = value;
            }
        }
        
        public object ShipToState {
            get {
                return this.shipToStateField;
            }
            set {
                this.shipToStateField = value;
            }
        }
        
        public object ShipToPostalCode {
            get {
                return this.shipToPostalCodeField;
            }
            set {
                this.shipToPostalCodeField = value;
            }
        }
        
        public object ShipToCountry {
            get {
                return this.shipToCountryField;
            }
            set {
                this.shipToCountryField = value;
            }
        }
        
        public object OpportunityID {
            get {
                return this.opportunityIDField;
            }
            set {
                this.opportunityIDField = value;
            }
        }
        
        public object AdditionalBillToAddressInformation {
            get {
                return this.additionalBillToAddressInformationField;
            }
            set {
                this.additionalBillToAddressInformationField = value;
            }
        }
        
        public object AdditionalShipToAddressInformation {
            get {
                return this.additionalShipToAddressInformationField;
            }
            set {
                this.additionalShipToAddressInformationField = value;
            }
        }
        
        public object ShipToCountryID {
            get {
                return this.shipToCountryIDField;
            }
            set {
                this.shipToCountryIDField = value;
            }
        }
        
        public object BillToCountryID {
            get {
                return this.billToCountryIDField;
            }
            set {
                this.billToCountryIDField = value;
            }
        }
        
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Service : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object unitPriceField;
        
        private object periodTypeField;
        
        private object allocationCodeIDField;
        
        private object isActiveField;
        
        private object creatorResourceIDField;
        
        private object updateResourceIDField;
        
        private object createDateField;
        
        private object lastModifiedDateField;
        
        private object vendorAccountIDField;
        
        private object unitCostField;
        
        private object markupRateField;
        
        private object invoiceDescriptionField;
        
        private object serviceLevelAgreementIDField;
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public object PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }
        
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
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
        
        public object UpdateResourceID {
            get {
                return this.updateResourceIDField;
            }
            set {
                this.updateResourceIDField = value;
            }
        }
        
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public object LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        public object VendorAccountID {
            get {
                return this.vendorAccountIDField;
            }
            set {
                this.vendorAccountIDField = value;
            }
        }
        
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        public object MarkupRate {
            get {
                return this.markupRateField;
            }
            set {
                this.markupRateField = value;
            }
        }
        
        public object InvoiceDescription {
            get {
                return this.invoiceDescriptionField;
            }
            set {
                this.invoiceDescriptionField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceBundle : Entity {
        
        private object allocationCodeIDField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object invoiceDescriptionField;
        
        private object isActiveField;
        
        private object lastModifiedDateField;
        
        private object nameField;
        
        private object percentageDiscountField;
        
        private object periodTypeField;
        
        private object serviceLevelAgreementIDField;
        
        private object unitCostField;
        
        private object unitDiscountField;
        
        private object unitPriceField;
        
        private object updateResourceIDField;
        
        private object old_selected_service_sumField;
        
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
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
        
        public object InvoiceDescription {
            get {
                return this.invoiceDescriptionField;
            }
            set {
                this.invoiceDescriptionField = value;
            }
        }
        
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public object LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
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
        
        public object PercentageDiscount {
            get {
                return this.percentageDiscountField;
            }
            set {
                this.percentageDiscountField = value;
            }
        }
        
        public object PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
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
        
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        public object UnitDiscount {
            get {
                return this.unitDiscountField;
            }
            set {
                this.unitDiscountField = value;
            }
        }
        
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public object UpdateResourceID {
            get {
                return this.updateResourceIDField;
            }
            set {
                this.updateResourceIDField = value;
            }
        }
        
        public object old_selected_service_sum {
            get {
                return this.old_selected_service_sumField;
            }
            set {
                this.old_selected_service_sumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceBundleService : Entity {
        
        private object serviceBundleIDField;
        
        private object serviceIDField;
        
        public object ServiceBundleID {
            get {
                return this.serviceBundleIDField;
            }
            set {
                this.serviceBundleIDField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceCall : Entity {
        
        private object accountIDField;
        
        private object startDateTimeField;
        
        private object endDateTimeField;
        
        private object descriptionField;
        
        private object completeField;
        
        private object creatorResourceIDField;
        
        private object createDateTimeField;
        
        private object lastModifiedDateTimeField;
        
        private object durationField;
        
        private object statusField;
        
        private object canceledByResourceField;
        
        private object canceledDateTimeField;
        
        private object cancelationNoticeHoursField;
        
        private object accountPhysicalLocationIDField;
        
        private object impersonatorCreatorResourceIDField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        public object EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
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
        
        public object Complete {
            get {
                return this.completeField;
            }
            set {
                this.completeField = value;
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
        
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        public object Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public object CanceledByResource {
            get {
                return this.canceledByResourceField;
            }
            set {
                this.canceledByResourceField = value;
            }
        }
        
        public object CanceledDateTime {
            get {
                return this.canceledDateTimeField;
            }
            set {
                this.canceledDateTimeField = value;
            }
        }
        
        public object CancelationNoticeHours {
            get {
                return this.cancelationNoticeHoursField;
            }
            set {
                this.cancelationNoticeHoursField = value;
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
        
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceCallTask : Entity {
        
        private object serviceCallIDField;
        
        private object taskIDField;
        
        public object ServiceCallID {
            get {
                return this.serviceCallIDField;
            }
            set {
                this.serviceCallIDField = value;
            }
        }
        
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceCallTaskResource : Entity {
        
        private object serviceCallTaskIDField;
        
        private object resourceIDField;
        
        public object ServiceCallTaskID {
            get {
                return this.serviceCallTaskIDField;
            }
            set {
                this.serviceCallTaskIDField = value;
            }
        }
        
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ServiceCallTicket : Entity {
        
        private object serviceCallIDField;
        
        private object ticketIDField;
        
        private object createdByResourceIDField;
        
        private object createDateTimeField;
        
        public object ServiceCallID {
            get {
                return this.serviceCallIDField;
            }
            set {
                this.serviceCallIDField = value;
            }
        }
        
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        public object CreatedByResourceID {
            get {
                return this.createdByResourceIDField;
            }
            set {
                this.createdByResourceIDField = value;
            }
        }
        
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
    }
}
