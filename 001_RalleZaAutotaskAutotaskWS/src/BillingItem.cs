namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BillingItem : Entity {
        
        private object accountManagerWhenApprovedIDField;
        
        private object typeField;
        
        private object subTypeField;
        
        private object itemNameField;
        
        private object descriptionField;
        
        private object quantityField;
        
        private object rateField;
        
        private object totalAmountField;
        
        private object ourCostField;
        
        private object itemDateField;
        
        private object invoiceIDField;
        
        private object itemApproverIDField;
        
        private object accountIDField;
        
        private object ticketIDField;
        
        private object taskIDField;
        
        private object projectIDField;
        
        private object allocationCodeIDField;
        
        private object roleIDField;
        
        private object timeEntryIDField;
        
        private object contractIDField;
        
        private object webServiceDateField;
        
        private object nonBillableField;
        
        private object taxDollarsField;
        
        private object purchaseOrderNumberField;
        
        private object extendedPriceField;
        
        private object expenseItemIDField;
        
        private object contractCostIDField;
        
        private object projectCostIDField;
        
        private object ticketCostIDField;
        
        private object lineItemIDField;
        
        private object milestoneIDField;
        
        private object serviceIDField;
        
        private object serviceBundleIDField;
        
        private object vendorIDField;
        
        private object lineItemFullDescriptionField;
        
        private object lineItemGroupDescriptionField;
        
        private object installedProductIDField;
        
        private object internalCurrencyExtendedPriceField;
        
        private object internalCurrencyRateField;
        
        private object internalCurrencyTaxDollarsField;
        
        private object internalCurrencyTotalAmountField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object postedOnTimeField;
        
        private object postedDateField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object contractServiceAdjustmentIDField;
        
        private object contractServiceBundleAdjustmentIDField;
        
        private object contractServicePeriodIDField;
        
        private object contractServiceBundlePeriodIDField;
        
        /// <remarks/>
        public object AccountManagerWhenApprovedID {
            get {
                return this.accountManagerWhenApprovedIDField;
            }
            set {
                this.accountManagerWhenApprovedIDField = value;
            }
        }
        
        /// <remarks/>
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public object SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }
        
        /// <remarks/>
        public object ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public object Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <remarks/>
        public object TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        /// <remarks/>
        public object OurCost {
            get {
                return this.ourCostField;
            }
            set {
                this.ourCostField = value;
            }
        }
        
        /// <remarks/>
        public object ItemDate {
            get {
                return this.itemDateField;
            }
            set {
                this.itemDateField = value;
            }
        }
        
        /// <remarks/>
        public object InvoiceID {
            get {
                return this.invoiceIDField;
            }
            set {
                this.invoiceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ItemApproverID {
            get {
                return this.itemApproverIDField;
            }
            set {
                this.itemApproverIDField = value;
            }
        }
        
        /// <remarks/>
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        public object TimeEntryID {
            get {
                return this.timeEntryIDField;
            }
            set {
                this.timeEntryIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        /// <remarks/>
        public object WebServiceDate {
            get {
                return this.webServiceDateField;
            }
            set {
                this.webServiceDateField = value;
            }
        }
        
        /// <remarks/>
        public object NonBillable {
            get {
                return this.nonBillableField;
            }
            set {
                this.nonBillableField = value;
            }
        }
        
        /// <remarks/>
        public object TaxDollars {
            get {
                return this.taxDollarsField;
            }
            set {
                this.taxDollarsField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseItemID {
            get {
                return this.expenseItemIDField;
            }
            set {
                this.expenseItemIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractCostID {
            get {
                return this.contractCostIDField;
            }
            set {
                this.contractCostIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectCostID {
            get {
                return this.projectCostIDField;
            }
            set {
                this.projectCostIDField = value;
            }
        }
        
        /// <remarks/>
        public object TicketCostID {
            get {
                return this.ticketCostIDField;
            }
            set {
                this.ticketCostIDField = value;
            }
        }
        
        /// <remarks/>
        public object LineItemID {
            get {
                return this.lineItemIDField;
            }
            set {
                this.lineItemIDField = value;
            }
        }
        
        /// <remarks/>
        public object MilestoneID {
            get {
                return this.milestoneIDField;
            }
            set {
                this.milestoneIDField = value;
            }
        }
        
        /// <remarks/>
        public object ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ServiceBundleID {
            get {
                return this.serviceBundleIDField;
            }
            set {
                this.serviceBundleIDField = value;
            }
        }
        
        /// <remarks/>
        public object VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        /// <remarks/>
        public object LineItemFullDescription {
            get {
                return this.lineItemFullDescriptionField;
            }
            set {
                this.lineItemFullDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public object LineItemGroupDescription {
            get {
                return this.lineItemGroupDescriptionField;
            }
            set {
                this.lineItemGroupDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyExtendedPrice {
            get {
                return this.internalCurrencyExtendedPriceField;
            }
            set {
                this.internalCurrencyExtendedPriceField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyRate {
            get {
                return this.internalCurrencyRateField;
            }
            set {
                this.internalCurrencyRateField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyTaxDollars {
            get {
                return this.internalCurrencyTaxDollarsField;
            }
            set {
                this.internalCurrencyTaxDollarsField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyTotalAmount {
            get {
                return this.internalCurrencyTotalAmountField;
            }
            set {
                this.internalCurrencyTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object PostedOnTime {
            get {
                return this.postedOnTimeField;
            }
            set {
                this.postedOnTimeField = value;
            }
        }
        
        /// <remarks/>
        public object PostedDate {
            get {
                return this.postedDateField;
            }
            set {
                this.postedDateField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceBundleID {
            get {
                return this.contractServiceBundleIDField;
            }
            set {
                this.contractServiceBundleIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceAdjustmentID {
            get {
                return this.contractServiceAdjustmentIDField;
            }
            set {
                this.contractServiceAdjustmentIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceBundleAdjustmentID {
            get {
                return this.contractServiceBundleAdjustmentIDField;
            }
            set {
                this.contractServiceBundleAdjustmentIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServicePeriodID {
            get {
                return this.contractServicePeriodIDField;
            }
            set {
                this.contractServicePeriodIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceBundlePeriodID {
            get {
                return this.contractServiceBundlePeriodIDField;
            }
            set {
                this.contractServiceBundlePeriodIDField = value;
            }
        }
    }
}
