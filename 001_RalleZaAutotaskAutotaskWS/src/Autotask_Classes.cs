namespace RalleZa.Autotask.AutotaskWS {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ProjectCost : Entity {
        
        private object allocationCodeIDField;
        
        private object billableAmountField;
        
        private object billableToAccountField;
        
        private object billedField;
        
        private object costTypeField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object datePurchasedField;
        
        private object descriptionField;
        
        private object extendedCostField;
        
        private object internalPurchaseOrderNumberField;
        
        private object productIDField;
        
        private object purchaseOrderNumberField;
        
        private object nameField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object statusField;
        
        private object statusLastModifiedByField;
        
        private object statusLastModifiedDateField;
        
        private object unitCostField;
        
        private object unitPriceField;
        
        private object unitQuantityField;
        
        private object internalCurrencyBillableAmountField;
        
        private object internalCurrencyUnitPriceField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object projectIDField;
        
        private object estimatedCostField;
        
        private object notesField;
        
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
        public object BillableAmount {
            get {
                return this.billableAmountField;
            }
            set {
                this.billableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
            }
        }
        
        /// <remarks/>
        public object Billed {
            get {
                return this.billedField;
            }
            set {
                this.billedField = value;
            }
        }
        
        /// <remarks/>
        public object CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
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
        public object ExtendedCost {
            get {
                return this.extendedCostField;
            }
            set {
                this.extendedCostField = value;
            }
        }
        
        /// <remarks/>
        public object InternalPurchaseOrderNumber {
            get {
                return this.internalPurchaseOrderNumberField;
            }
            set {
                this.internalPurchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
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
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedBy {
            get {
                return this.statusLastModifiedByField;
            }
            set {
                this.statusLastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        public object StatusLastModifiedDate {
            get {
                return this.statusLastModifiedDateField;
            }
            set {
                this.statusLastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        /// <remarks/>
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object UnitQuantity {
            get {
                return this.unitQuantityField;
            }
            set {
                this.unitQuantityField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyBillableAmount {
            get {
                return this.internalCurrencyBillableAmountField;
            }
            set {
                this.internalCurrencyBillableAmountField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyUnitPrice {
            get {
                return this.internalCurrencyUnitPriceField;
            }
            set {
                this.internalCurrencyUnitPriceField = value;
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
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object EstimatedCost {
            get {
                return this.estimatedCostField;
            }
            set {
                this.estimatedCostField = value;
            }
        }
        
        /// <remarks/>
        public object Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ProjectNote : Entity {
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object publishField;
        
        private object projectIDField;
        
        private object titleField;
        
        private object announceField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;

        private object createDateTimeField;

        private object createdByContactIDField;
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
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
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        public object NoteType {
            get {
                return this.noteTypeField;
            }
            set {
                this.noteTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Publish {
            get {
                return this.publishField;
            }
            set {
                this.publishField = value;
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
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public object Announce {
            get {
                return this.announceField;
            }
            set {
                this.announceField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorUpdaterResourceID {
            get {
                return this.impersonatorUpdaterResourceIDField;
            }
            set {
                this.impersonatorUpdaterResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CreatedByContactID {
            get {
                return this.createdByContactIDField;
            }
            set {
                this.createdByContactIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PurchaseApproval : Entity {
        
        private object costTypeField;
        
        private object isApprovedField;
        
        private object rejectNoteField;
        
        /// <remarks/>
        public object CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
            }
        }
        
        /// <remarks/>
        public object IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
        
        /// <remarks/>
        public object RejectNote {
            get {
                return this.rejectNoteField;
            }
            set {
                this.rejectNoteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PurchaseOrder : Entity {
        
        private object vendorIDField;
        
        private object statusField;
        
        private object creatorResourceIDField;
        
        private object createDateTimeField;
        
        private object submitDateTimeField;
        
        private object cancelDateTimeField;
        
        private object shipToNameField;
        
        private object shipToAddress1Field;
        
        private object shipToAddress2Field;
        
        private object shipToCityField;
        
        private object shipToStateField;
        
        private object shipToPostalCodeField;
        
        private object generalMemoField;
        
        private object phoneField;
        
        private object faxField;
        
        private object vendorInvoiceNumberField;
        
        private object externalPONumberField;
        
        private object purchaseForAccountIDField;
        
        private object shippingTypeField;
        
        private object shippingDateField;
        
        private object freightField;
        
        private object taxGroupField;
        
        private object paymentTermField;
        
        private object showTaxCategoryField;
        
        private object showEachTaxInGroupField;
        
        private object latestEstimatedArrivalDateField;
        
        private object useItemDescriptionsFromField;
        
        private object internalCurrencyFreightField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object purchaseOrderTemplateIDField;
        
        private object purchaseOrderNumberField;
        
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
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SubmitDateTime {
            get {
                return this.submitDateTimeField;
            }
            set {
                this.submitDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CancelDateTime {
            get {
                return this.cancelDateTimeField;
            }
            set {
                this.cancelDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ShipToName {
            get {
                return this.shipToNameField;
            }
            set {
                this.shipToNameField = value;
            }
        }
        
        /// <remarks/>
        public object ShipToAddress1 {
            get {
                return this.shipToAddress1Field;
            }
            set {
                this.shipToAddress1Field = value;
            }
        }
        
        /// <remarks/>
        public object ShipToAddress2 {
            get {
                return this.shipToAddress2Field;
            }
            set {
                this.shipToAddress2Field = value;
            }
        }
        
        /// <remarks/>
        public object ShipToCity {
            get {
                return this.shipToCityField;
            }
            set {
                this.shipToCityField = value;
            }
        }
        
        /// <remarks/>
        public object ShipToState {
            get {
                return this.shipToStateField;
            }
            set {
                this.shipToStateField = value;
            }
        }
    
        /// <remarks/>
        public object ShipToPostalCode {
            get {
                return this.shipToPostalCodeField;
            }
            set {
                this.shipToPostalCodeField = value;
            }
        }
        
        /// <remarks/>
        public object GeneralMemo {
            get {
                return this.generalMemoField;
            }
            set {
                this.generalMemoField = value;
            }
        }
        
        /// <remarks/>
        public object Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public object Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public object VendorInvoiceNumber {
            get {
                return this.vendorInvoiceNumberField;
            }
            set {
                this.vendorInvoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ExternalPONumber {
            get {
                return this.externalPONumberField;
            }
            set {
                this.externalPONumberField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseForAccountID {
            get {
                return this.purchaseForAccountIDField;
            }
            set {
                this.purchaseForAccountIDField = value;
            }
        }
        
        /// <remarks/>
        public object ShippingType {
            get {
                return this.shippingTypeField;
            }
            set {
                this.shippingTypeField = value;
            }
        }

        /// <remarks/>
        public object ShippingDate {
            get {
                return this.shippingDateField;
            }
            set {
                this.shippingDateField = value;
            }
        }
        
        /// <remarks/>
        public object Freight {
            get {
                return this.freightField;
            }
            set {
                this.freightField = value;
            }
        }
        
        /// <remarks/>
        public object TaxGroup {
            get {
                return this.taxGroupField;
            }
            set {
                this.taxGroupField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentTerm {
            get {
                return this.paymentTermField;
            }
            set {
                this.paymentTermField = value;
            }
        }
        
        /// <remarks/>
        public object ShowTaxCategory {
            get {
                return this.showTaxCategoryField;
            }
            set {
                this.showTaxCategoryField = value;
            }
        }
        
        /// <remarks/>
        public object ShowEachTaxInGroup {
            get {
                return this.showEachTaxInGroupField;
            }
            set {
                this.showEachTaxInGroupField = value;
            }
        }
        
        /// <remarks/>
        public object LatestEstimatedArrivalDate {
            get {
                return this.latestEstimatedArrivalDateField;
            }
            set {
                this.latestEstimatedArrivalDateField = value;
            }
        }
        
        /// <remarks/>
        public object UseItemDescriptionsFrom {
            get {
                return this.useItemDescriptionsFromField;
            }
            set {
                this.useItemDescriptionsFromField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyFreight {
            get {
                return this.internalCurrencyFreightField;
            }
            set {
                this.internalCurrencyFreightField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderTemplateID {
            get {
                return this.purchaseOrderTemplateIDField;
            }
            set {
                this.purchaseOrderTemplateIDField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PurchaseOrderItem : Entity {
        
        private object orderIDField;
        
        private object productIDField;
        
        private object inventoryLocationIDField;
        
        private object quantityField;
        
        private object memoField;
        
        private object unitCostField;
        
        private object salesOrderIDField;
        
        private object estimatedArrivalDateField;
        
        private object costIDField;
        
        private object contractIDField;
        
        private object projectIDField;
        
        private object ticketIDField;
        
        private object internalCurrencyUnitCostField;
        
        /// <remarks/>
        public object OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        public object InventoryLocationID {
            get {
                return this.inventoryLocationIDField;
            }
            set {
                this.inventoryLocationIDField = value;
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
        public object Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        /// <remarks/>
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        /// <remarks/>
        public object SalesOrderID {
            get {
                return this.salesOrderIDField;
            }
            set {
                this.salesOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public object EstimatedArrivalDate {
            get {
                return this.estimatedArrivalDateField;
            }
            set {
                this.estimatedArrivalDateField = value;
            }
        }
        
        /// <remarks/>
        public object CostID {
            get {
                return this.costIDField;
            }
            set {
                this.costIDField = value;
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
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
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
        public object InternalCurrencyUnitCost {
            get {
                return this.internalCurrencyUnitCostField;
            }
            set {
                this.internalCurrencyUnitCostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class PurchaseOrderReceive : Entity {
        
        private object purchaseOrderItemIDField;
        
        private object quantityPreviouslyReceivedField;
        
        private object quantityNowReceivingField;
        
        private object receiveDateField;
        
        private object quantityBackOrderedField;
        
        private object receivedByResourceIDField;
        
        private object serialNumberField;
        
        /// <remarks/>
        public object PurchaseOrderItemID {
            get {
                return this.purchaseOrderItemIDField;
            }
            set {
                this.purchaseOrderItemIDField = value;
            }
        }
        
        /// <remarks/>
        public object QuantityPreviouslyReceived {
            get {
                return this.quantityPreviouslyReceivedField;
            }
            set {
                this.quantityPreviouslyReceivedField = value;
            }
        }
        
        /// <remarks/>
        public object QuantityNowReceiving {
            get {
                return this.quantityNowReceivingField;
            }
            set {
                this.quantityNowReceivingField = value;
            }
        }
        
        /// <remarks/>
        public object ReceiveDate {
            get {
                return this.receiveDateField;
            }
            set {
                this.receiveDateField = value;
            }
        }
        
        /// <remarks/>
        public object QuantityBackOrdered {
            get {
                return this.quantityBackOrderedField;
            }
            set {
                this.quantityBackOrderedField = value;
            }
        }
        
        /// <remarks/>
        public object ReceivedByResourceID {
            get {
                return this.receivedByResourceIDField;
            }
            set {
                this.receivedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Quote : Entity {
        
        private object accountIDField;
        
        private object billToLocationIDField;
        
        private object commentField;
        
        private object contactIDField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object effectiveDateField;
        
        private object eQuoteActiveField;
        
        private object expirationDateField;
        
        private object externalQuoteNumberField;
        
        private object groupByIDField;
        
        private object lastActivityDateField;
        
        private object lastModifiedByField;
        
        private object nameField;
        
        private object opportunityIDField;
        
        private object paymentTermField;
        
        private object paymentTypeField;
        
        private object primaryQuoteField;
        
        private object proposalProjectIDField;
        
        private object purchaseOrderNumberField;
        
        private object quoteTemplateIDField;
        
        private object shippingTypeField;
        
        private object shipToLocationIDField;
        
        private object soldToLocationIDField;
        
        private object taxGroupField;
        
        private object quoteNumberField;
        
        private object showEachTaxInGroupField;
        
        private object showTaxCategoryField;
        
        private object calculateTaxSeparatelyField;
        
        private object groupByProductCategoryField;
        
        private object extApprovalContactResponseField;
        
        private object extApprovalResponseSignatureField;
        
        private object extApprovalResponseDateField;
        
        private object approvalStatusField;
        
        private object approvalStatusChangedDateField;
        
        private object approvalStatusChangedByResourceIDField;
        
        private object impersonatorCreatorResourceIDField;
        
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
        public object BillToLocationID {
            get {
                return this.billToLocationIDField;
            }
            set {
                this.billToLocationIDField = value;
            }
        }
        
        /// <remarks/>
        public object Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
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
        public object EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        public object eQuoteActive {
            get {
                return this.eQuoteActiveField;
            }
            set {
                this.eQuoteActiveField = value;
            }
        }
        
        /// <remarks/>
        public object ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public object ExternalQuoteNumber {
            get {
                return this.externalQuoteNumberField;
            }
            set {
                this.externalQuoteNumberField = value;
            }
        }
        
        /// <remarks/>
        public object GroupByID {
            get {
                return this.groupByIDField;
            }
            set {
                this.groupByIDField = value;
            }
        }
        
        /// <remarks/>
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object OpportunityID {
            get {
                return this.opportunityIDField;
            }
            set {
                this.opportunityIDField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentTerm {
            get {
                return this.paymentTermField;
            }
            set {
                this.paymentTermField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object PrimaryQuote {
            get {
                return this.primaryQuoteField;
            }
            set {
                this.primaryQuoteField = value;
            }
        }
        
        /// <remarks/>
        public object ProposalProjectID {
            get {
                return this.proposalProjectIDField;
            }
            set {
                this.proposalProjectIDField = value;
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
        public object QuoteTemplateID {
            get {
                return this.quoteTemplateIDField;
            }
            set {
                this.quoteTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public object ShippingType {
            get {
                return this.shippingTypeField;
            }
            set {
                this.shippingTypeField = value;
            }
        }
        
        /// <remarks/>
        public object ShipToLocationID {
            get {
                return this.shipToLocationIDField;
            }
            set {
                this.shipToLocationIDField = value;
            }
        }
        
        /// <remarks/>
        public object SoldToLocationID {
            get {
                return this.soldToLocationIDField;
            }
            set {
                this.soldToLocationIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaxGroup {
            get {
                return this.taxGroupField;
            }
            set {
                this.taxGroupField = value;
            }
        }
        
        /// <remarks/>
        public object QuoteNumber {
            get {
                return this.quoteNumberField;
            }
            set {
                this.quoteNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ShowEachTaxInGroup {
            get {
                return this.showEachTaxInGroupField;
            }
            set {
                this.showEachTaxInGroupField = value;
            }
        }
        
        /// <remarks/>
        public object ShowTaxCategory {
            get {
                return this.showTaxCategoryField;
            }
            set {
                this.showTaxCategoryField = value;
            }
        }
        
        /// <remarks/>
        public object CalculateTaxSeparately {
            get {
                return this.calculateTaxSeparatelyField;
            }
            set {
                this.calculateTaxSeparatelyField = value;
            }
        }
        
        /// <remarks/>
        public object GroupByProductCategory {
            get {
                return this.groupByProductCategoryField;
            }
            set {
                this.groupByProductCategoryField = value;
            }
        }
        
        /// <remarks/>
        public object ExtApprovalContactResponse {
            get {
                return this.extApprovalContactResponseField;
            }
            set {
                this.extApprovalContactResponseField = value;
            }
        }
        
        /// <remarks/>
        public object ExtApprovalResponseSignature {
            get {
                return this.extApprovalResponseSignatureField;
            }
            set {
                this.extApprovalResponseSignatureField = value;
            }
        }
        
        /// <remarks/>
        public object ExtApprovalResponseDate {
            get {
                return this.extApprovalResponseDateField;
            }
            set {
                this.extApprovalResponseDateField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalStatus {
            get {
                return this.approvalStatusField;
            }
            set {
                this.approvalStatusField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalStatusChangedDate {
            get {
                return this.approvalStatusChangedDateField;
            }
            set {
                this.approvalStatusChangedDateField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalStatusChangedByResourceID {
            get {
                return this.approvalStatusChangedByResourceIDField;
            }
            set {
                this.approvalStatusChangedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class QuoteItem : Entity {
        
        private object averageCostField;
        
        private object costIDField;
        
        private object descriptionField;
        
        private object expenseIDField;
        
        private object highestCostField;
        
        private object isTaxableField;

        private object isOptionalField;

        private object laborIDField;
        
        private object lineDiscountField;
        
        private object markupRateField;
        
        private object nameField;
        
        private object percentageDiscountField;
        
        private object periodTypeField;
        
        private object productIDField;
        
        private object quantityField;
        
        private object quoteIDField;
        
        private object serviceIDField;
        
        private object serviceBundleIDField;
        
        private object shippingIDField;
        
        private object taxCategoryIDField;
        
        private object totalEffectiveTaxField;
        
        private object typeField;
        
        private object unitCostField;
        
        private object unitDiscountField;
        
        private object unitPriceField;
        
        private object internalCurrencyUnitPriceField;
        
        private object internalCurrencyUnitDiscountField;
        
        private object internalCurrencyLineDiscountField;
        
        private object sortOrderIDField;
        
        /// <remarks/>
        public object AverageCost {
            get {
                return this.averageCostField;
            }
            set {
                this.averageCostField = value;
            }
        }
        
        /// <remarks/>
        public object CostID {
            get {
                return this.costIDField;
            }
            set {
                this.costIDField = value;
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
        public object ExpenseID {
            get {
                return this.expenseIDField;
            }
            set {
                this.expenseIDField = value;
            }
        }
        
        /// <remarks/>
        public object HighestCost {
            get {
                return this.highestCostField;
            }
            set {
                this.highestCostField = value;
            }
        }
        
        /// <remarks/>
        public object IsTaxable {
            get {
                return this.isTaxableField;
            }
            set {
                this.isTaxableField = value;
            }
        }
        
        /// <remarks/>
        public object IsOptional {
            get {
                return this.isOptionalField;
            }
            set {
                this.isOptionalField = value;
            }
        }
        
        /// <remarks/>
        public object LaborID {
            get {
                return this.laborIDField;
            }
            set {
                this.laborIDField = value;
            }
        }
        
        /// <remarks/>
        public object LineDiscount {
            get {
                return this.lineDiscountField;
            }
            set {
                this.lineDiscountField = value;
            }
        }
        
        /// <remarks/>
        public object MarkupRate {
            get {
                return this.markupRateField;
            }
            set {
                this.markupRateField = value;
            }
        }
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object PercentageDiscount {
            get {
                return this.percentageDiscountField;
            }
            set {
                this.percentageDiscountField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }
        
        /// <remarks/>
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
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
        public object QuoteID {
            get {
                return this.quoteIDField;
            }
            set {
                this.quoteIDField = value;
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
        public object ShippingID {
            get {
                return this.shippingIDField;
            }
            set {
                this.shippingIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaxCategoryID {
            get {
                return this.taxCategoryIDField;
            }
            set {
                this.taxCategoryIDField = value;
            }
        }
        
        /// <remarks/>
        public object TotalEffectiveTax {
            get {
                return this.totalEffectiveTaxField;
            }
            set {
                this.totalEffectiveTaxField = value;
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
        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
        
        /// <remarks/>
        public object UnitDiscount {
            get {
                return this.unitDiscountField;
            }
            set {
                this.unitDiscountField = value;
            }
        }
        
        /// <remarks/>
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyUnitPrice {
            get {
                return this.internalCurrencyUnitPriceField;
            }
            set {
                this.internalCurrencyUnitPriceField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyUnitDiscount {
            get {
                return this.internalCurrencyUnitDiscountField;
            }
            set {
                this.internalCurrencyUnitDiscountField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyLineDiscount {
            get {
                return this.internalCurrencyLineDiscountField;
            }
            set {
                this.internalCurrencyLineDiscountField = value;
            }
        }
        
        /// <remarks/>
        public object SortOrderID {
            get {
                return this.sortOrderIDField;
            }
            set {
                this.sortOrderIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class QuoteLocation : Entity {
        
        private object address1Field;
        
        private object address2Field;
        
        private object cityField;
        
        private object stateField;
        
        private object postalCodeField;
        
        /// <remarks/>
        public object Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public object Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
    }
}
