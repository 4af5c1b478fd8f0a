namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PaymentTerm : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object activeField;
        
        private object paymentDueInDaysField;
        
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
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object PaymentDueInDays {
            get {
                return this.paymentDueInDaysField;
            }
            set {
                this.paymentDueInDaysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Phase : Entity {
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object dueDateField;
        
        private object estimatedHoursField;
        
        private object externalIDField;
        
        private object lastActivityDateTimeField;
        
        private object parentPhaseIDField;
        
        private object phaseNumberField;
        
        private object projectIDField;
        
        private object scheduledField;
        
        private object startDateField;
        
        private object titleField;
        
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
        
        public object DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        public object EstimatedHours {
            get {
                return this.estimatedHoursField;
            }
            set {
                this.estimatedHoursField = value;
            }
        }
        
        public object ExternalID {
            get {
                return this.externalIDField;
            }
            set {
                this.externalIDField = value;
            }
        }
        
        public object LastActivityDateTime {
            get {
                return this.lastActivityDateTimeField;
            }
            set {
                this.lastActivityDateTimeField = value;
            }
        }
        
        public object ParentPhaseID {
            get {
                return this.parentPhaseIDField;
            }
            set {
                this.parentPhaseIDField = value;
            }
        }
        
        public object PhaseNumber {
            get {
                return this.phaseNumberField;
            }
            set {
                this.phaseNumberField = value;
            }
        }

        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }

        public object Scheduled {
            get {
                return this.scheduledField;
            }
            set {
                this.scheduledField = value;
            }
        }
        
        public object StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PickListValue {
        
        private string valueField;
        
        private string labelField;
        
        private bool isDefaultValueField;
        
        private int sortOrderField;
        
        private string parentValueField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool isSystemField;
        
        private bool isSystemFieldSpecified;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public bool IsDefaultValue {
            get {
                return this.isDefaultValueField;
            }
            set {
                this.isDefaultValueField = value;
            }
        }
        
        public int SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        public string parentValue {
            get {
                return this.parentValueField;
            }
            set {
                this.parentValueField = value;
            }
        }
        
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        public bool IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSystemSpecified {
            get {
                return this.isSystemFieldSpecified;
            }
            set {
                this.isSystemFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListMaterialCode : Entity {
        
        private object allocationCodeIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListProduct : Entity {
        
        private object productIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListProductTier : Entity {
        
        private object productTierIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        public object ProductTierID {
            get {
                return this.productTierIDField;
            }
            set {
                this.productTierIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListRole : Entity {
        
        private object roleIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object hourlyRateField;
        
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListService : Entity {
        
        private object serviceIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        public object ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListServiceBundle : Entity {
        
        private object serviceBundleIDField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        private object unitPriceField;
        
        public object ServiceBundleID {
            get {
                return this.serviceBundleIDField;
            }
            set {
                this.serviceBundleIDField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class PriceListWorkTypeModifier : Entity {
        
        private object workTypeModifierIDField;
        
        private object modifierValueField;
        
        private object modifierTypeField;
        
        private object currencyIDField;
        
        private object usesInternalCurrencyPriceField;
        
        public object WorkTypeModifierID {
            get {
                return this.workTypeModifierIDField;
            }
            set {
                this.workTypeModifierIDField = value;
            }
        }
        
        public object ModifierValue {
            get {
                return this.modifierValueField;
            }
            set {
                this.modifierValueField = value;
            }
        }
        
        public object ModifierType {
            get {
                return this.modifierTypeField;
            }
            set {
                this.modifierTypeField = value;
            }
        }
        
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
        
        public object UsesInternalCurrencyPrice {
            get {
                return this.usesInternalCurrencyPriceField;
            }
            set {
                this.usesInternalCurrencyPriceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Product : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object sKUField;
        
        private object linkField;
        
        private object productCategoryField;
        
        private object externalProductIDField;
        
        private object unitCostField;
        
        private object markupRateField;
        
        private object unitPriceField;
        
        private object mSRPField;
        
        private object defaultVendorIDField;
        
        private object vendorProductNumberField;
        
        private object manufacturerNameField;
        
        private object manufacturerProductNameField;
        
        private object activeField;
        
        private object periodTypeField;
        
        private object productAllocationCodeIDField;
        
        private object serializedField;
        
        private object costAllocationCodeIDField;
        
        private object doesNotRequireProcurementField;
        
        private object internalProductIDField;
        
        private object billingTypeField;
        
        private object priceCostMethodField;
        
        private object eligibleForRmaField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object defaultInstalledProductCategoryIDField;
        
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
        
        public object SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }
        
        public object Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        public object ProductCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        public object ExternalProductID {
            get {
                return this.externalProductIDField;
            }
            set {
                this.externalProductIDField = value;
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
        
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public object MSRP {
            get {
                return this.mSRPField;
            }
            set {
                this.mSRPField = value;
            }
        }
        
        public object DefaultVendorID {
            get {
                return this.defaultVendorIDField;
            }
            set {
                this.defaultVendorIDField = value;
            }
        }
        
        public object VendorProductNumber {
            get {
                return this.vendorProductNumberField;
            }
            set {
                this.vendorProductNumberField = value;
            }
        }
        
        public object ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public object ManufacturerProductName {
            get {
                return this.manufacturerProductNameField;
            }
            set {
                this.manufacturerProductNameField = value;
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
        
        public object PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }
        
        public object ProductAllocationCodeID {
            get {
                return this.productAllocationCodeIDField;
            }
            set {
                this.productAllocationCodeIDField = value;
            }
        }
        
        public object Serialized {
            get {
                return this.serializedField;
            }
            set {
                this.serializedField = value;
            }
        }
        
        public object CostAllocationCodeID {
            get {
                return this.costAllocationCodeIDField;
            }
            set {
                this.costAllocationCodeIDField = value;
            }
        }
        
        public object DoesNotRequireProcurement {
            get {
                return this.doesNotRequireProcurementField;
            }
            set {
                this.doesNotRequireProcurementField = value;
            }
        }
        
        public object InternalProductID {
            get {
                return this.internalProductIDField;
            }
            set {
                this.internalProductIDField = value;
            }
        }
        
        public object BillingType {
            get {
                return this.billingTypeField;
            }
            set {
                this.billingTypeField = value;
            }
        }
        
        public object PriceCostMethod {
            get {
                return this.priceCostMethodField;
            }
            set {
                this.priceCostMethodField = value;
            }
        }
        
        public object EligibleForRma {
            get {
                return this.eligibleForRmaField;
            }
            set {
                this.eligibleForRmaField = value;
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
        
        public object DefaultInstalledProductCategoryID {
            get {
                return this.defaultInstalledProductCategoryIDField;
            }
            set {
                this.defaultInstalledProductCategoryIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ProductNote : Entity {
        
        private object createDateTimeField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;
        
        private object productIDField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object titleField;
        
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
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ProductTier : Entity {
        
        private object productIDField;
        
        private object upToUnitCountField;
        
        private object unitCostField;
        
        private object unitPriceField;
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public object UpToUnitCount {
            get {
                return this.upToUnitCountField;
            }
            set {
                this.upToUnitCountField = value;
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
        
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ProductVendor : Entity {
        
        private object productIDField;
        
        private object vendorIDField;
        
        private object vendorCostField;
        
        private object vendorPartNumberField;
        
        private object activeField;
        
        private object isDefaultField;
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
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
        
        public object VendorCost {
            get {
                return this.vendorCostField;
            }
            set {
                this.vendorCostField = value;
            }
        }
        
        public object VendorPartNumber {
            get {
                return this.vendorPartNumberField;
            }
            set {
                this.vendorPartNumberField = value;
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
        
        public object IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Project : Entity {
        
        private object projectNameField;
        
        private object accountIDField;
        
        private object typeField;
        
        private object extProjectTypeField;
        
        private object extPNumberField;
        
        private object projectNumberField;
        
        private object descriptionField;
        
        private object createDateTimeField;
        
        private object creatorResourceIDField;
        
        private object startDateTimeField;
        
        private object endDateTimeField;
        
        private object durationField;
        
        private object actualHoursField;
        
        private object actualBilledHoursField;
        
        private object estimatedTimeField;
        
        private object laborEstimatedRevenueField;
        
        private object laborEstimatedCostsField;
        
        private object laborEstimatedMarginPercentageField;
        
        private object projectCostsRevenueField;
        
        private object projectCostsBudgetField;
        
        private object projectCostEstimatedMarginPercentageField;
        
        private object changeOrdersRevenueField;
        
        private object changeOrdersBudgetField;
        
        private object sGDAField;
        
        private object originalEstimatedRevenueField;
        
        private object estimatedSalesCostField;
        
        private object statusField;
        
        private object contractIDField;
        
        private object projectLeadResourceIDField;
        
        private object companyOwnerResourceIDField;
        
        private object completedPercentageField;
        
        private object completedDateTimeField;
        
        private object statusDetailField;
        
        private object statusDateTimeField;
        
        private object departmentField;
        
        private object lineOfBusinessField;
        
        private object purchaseOrderNumberField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object lastActivityResourceIDField;
        
        private object lastActivityDateTimeField;
        
        private object lastActivityPersonTypeField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object opportunityIDField;
        
        public object ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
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
        
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public object ExtProjectType {
            get {
                return this.extProjectTypeField;
            }
            set {
                this.extProjectTypeField = value;
            }
        }
        
        public object ExtPNumber {
            get {
                return this.extPNumberField;
            }
            set {
                this.extPNumberField = value;
            }
        }
        
        public object ProjectNumber {
            get {
                return this.projectNumberField;
            }
            set {
                this.projectNumberField = value;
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
        
        public object Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        public object ActualHours {
            get {
                return this.actualHoursField;
            }
            set {
                this.actualHoursField = value;
            }
        }
        
        public object ActualBilledHours {
            get {
                return this.actualBilledHoursField;
            }
            set {
                this.actualBilledHoursField = value;
            }
        }
        
        public object EstimatedTime {
            get {
                return this.estimatedTimeField;
            }
            set {
                this.estimatedTimeField = value;
            }
        }
        
        public object LaborEstimatedRevenue {
            get {
                return this.laborEstimatedRevenueField;
            }
            set {
                this.laborEstimatedRevenueField = value;
            }
        }
        
        public object LaborEstimatedCosts {
            get {
                return this.laborEstimatedCostsField;
            }
            set {
                this.laborEstimatedCostsField = value;
            }
        }
        
        public object LaborEstimatedMarginPercentage {
            get {
                return this.laborEstimatedMarginPercentageField;
            }
            set {
                this.laborEstimatedMarginPercentageField = value;
            }
        }
        
        public object ProjectCostsRevenue {
            get {
                return this.projectCostsRevenueField;
            }
            set {
                this.projectCostsRevenueField = value;
            }
        }
        
        public object ProjectCostsBudget {
            get {
                return this.projectCostsBudgetField;
            }
            set {
                this.projectCostsBudgetField = value;
            }
        }
        
        public object ProjectCostEstimatedMarginPercentage {
            get {
                return this.projectCostEstimatedMarginPercentageField;
            }
            set {
                this.projectCostEstimatedMarginPercentageField = value;
            }
        }
        
        public object ChangeOrdersRevenue {
            get {
                return this.changeOrdersRevenueField;
            }
            set {
                this.changeOrdersRevenueField = value;
            }
        }
        
        public object ChangeOrdersBudget {
            get {
                return this.changeOrdersBudgetField;
            }
            set {
                this.changeOrdersBudgetField = value;
            }
        }
        
        public object SGDA {
            get {
                return this.sGDAField;
            }
            set {
                this.sGDAField = value;
            }
        }
        
        public object OriginalEstimatedRevenue {
            get {
                return this.originalEstimatedRevenueField;
            }
            set {
                this.originalEstimatedRevenueField = value;
            }
        }
        
        public object EstimatedSalesCost {
            get {
                return this.estimatedSalesCostField;
            }
            set {
                this.estimatedSalesCostField = value;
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
        
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        public object ProjectLeadResourceID {
            get {
                return this.projectLeadResourceIDField;
            }
            set {
                this.projectLeadResourceIDField = value;
            }
        }
        
        public object CompanyOwnerResourceID {
            get {
                return this.companyOwnerResourceIDField;
            }
            set {
                this.companyOwnerResourceIDField = value;
            }
        }
        
        public object CompletedPercentage {
            get {
                return this.completedPercentageField;
            }
            set {
                this.completedPercentageField = value;
            }
        }
        
        public object CompletedDateTime {
            get {
                return this.completedDateTimeField;
            }
            set {
                this.completedDateTimeField = value;
            }
        }
        
        public object StatusDetail {
            get {
                return this.statusDetailField;
            }
            set {
                this.statusDetailField = value;
            }
        }
        
        public object StatusDateTime {
            get {
                return this.statusDateTimeField;
            }
            set {
                this.statusDateTimeField = value;
            }
        }
        
        public object Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public object LineOfBusiness {
            get {
                return this.lineOfBusinessField;
            }
            set {
                this.lineOfBusinessField = value;
            }
        }
        
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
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
        
        public object LastActivityResourceID {
            get {
                return this.lastActivityResourceIDField;
            }
            set {
                this.lastActivityResourceIDField = value;
            }
        }
        
        public object LastActivityDateTime {
            get {
                return this.lastActivityDateTimeField;
            }
            set {
                this.lastActivityDateTimeField = value;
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
        
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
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
    }
}
