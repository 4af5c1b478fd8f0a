namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Contract : Entity {

        private object accountIDField;

        private object billingPreferenceField;

        private object complianceField;

        private object contactIDField;

        private object contactNameField;

        private object contractCategoryField;

        private object contractNameField;

        private object contractNumberField;

        private object contractPeriodTypeField;

        private object contractTypeField;

        private object isDefaultContractField;

        private object descriptionField;

        private object endDateField;

        private object estimatedCostField;

        private object estimatedHoursField;

        private object estimatedRevenueField;

        private object overageBillingRateField;

        private object setupFeeField;

        private object startDateField;

        private object statusField;

        private object timeReportingRequiresStartAndStopTimesField;

        private object serviceLevelAgreementIDField;

        private object purchaseOrderNumberField;

        private object opportunityIDField;

        private object renewedContractIDField;

        private object setupFeeAllocationCodeIDField;

        private object exclusionContractIDField;

        private object internalCurrencyOverageBillingRateField;

        private object internalCurrencySetupFeeField;

        private object businessDivisionSubdivisionIDField;

        private object billToAccountIDField;

        private object billToAccountContactIDField;

        private object contractExclusionSetIDField;

        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }

        public object BillingPreference {
            get {
                return this.billingPreferenceField;
            }
            set {
                this.billingPreferenceField = value;
            }
        }

        public object Compliance {
            get {
                return this.complianceField;
            }
            set {
                this.complianceField = value;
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

        public object ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }

        public object ContractCategory {
            get {
                return this.contractCategoryField;
            }
            set {
                this.contractCategoryField = value;
            }
        }

        public object ContractName {
            get {
                return this.contractNameField;
            }
            set {
                this.contractNameField = value;
            }
        }

        public object ContractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }

        public object ContractPeriodType {
            get {
                return this.contractPeriodTypeField;
            }
            set {
                this.contractPeriodTypeField = value;
            }
        }

        public object ContractType {
            get {
                return this.contractTypeField;
            }
            set {
                this.contractTypeField = value;
            }
        }

        public object IsDefaultContract {
            get {
                return this.isDefaultContractField;
            }
            set {
                this.isDefaultContractField = value;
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

        public object EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }

        public object EstimatedCost {
            get {
                return this.estimatedCostField;
            }
            set {
                this.estimatedCostField = value;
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

        public object EstimatedRevenue {
            get {
                return this.estimatedRevenueField;
            }
            set {
                this.estimatedRevenueField = value;
            }
        }

        public object OverageBillingRate {
            get {
                return this.overageBillingRateField;
            }
            set {
                this.overageBillingRateField = value;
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

        public object StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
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

        public object TimeReportingRequiresStartAndStopTimes {
            get {
                return this.timeReportingRequiresStartAndStopTimesField;
            }
            set {
                this.timeReportingRequiresStartAndStopTimesField = value;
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

        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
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

        public object RenewedContractID {
            get {
                return this.renewedContractIDField;
            }
            set {
                this.renewedContractIDField = value;
            }
        }

        public object SetupFeeAllocationCodeID {
            get {
                return this.setupFeeAllocationCodeIDField;
            }
            set {
                this.setupFeeAllocationCodeIDField = value;
            }
        }

        public object ExclusionContractID {
            get {
                return this.exclusionContractIDField;
            }
            set {
                this.exclusionContractIDField = value;
            }
        }

        public object InternalCurrencyOverageBillingRate {
            get {
                return this.internalCurrencyOverageBillingRateField;
            }
            set {
                this.internalCurrencyOverageBillingRateField = value;
            }
        }

        public object InternalCurrencySetupFee {
            get {
                return this.internalCurrencySetupFeeField;
            }
            set {
                this.internalCurrencySetupFeeField = value;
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

        public object BillToAccountID {
            get {
                return this.billToAccountIDField;
            }
            set {
                this.billToAccountIDField = value;
            }
        }

        public object BillToAccountContactID {
            get {
                return this.billToAccountContactIDField;
            }
            set {
                this.billToAccountContactIDField = value;
            }
        }

        public object ContractExclusionSetID {
            get {
                return this.contractExclusionSetIDField;
            }
            set {
                this.contractExclusionSetIDField = value;
            }
        }
    }
}
