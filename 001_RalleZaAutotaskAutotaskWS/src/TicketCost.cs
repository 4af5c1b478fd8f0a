using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketCost : Entity {
        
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
        
        private object ticketIDField;
        
        private object notesField;
        
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        public object BillableAmount {
            get {
                return this.billableAmountField;
            }
            set {
                this.billableAmountField = value;
            }
        }
        
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
            }
        }
        
        public object Billed {
            get {
                return this.billedField;
            }
            set {
                this.billedField = value;
            }
        }
        
        public object CostType {
            get {
                return this.costTypeField;
            }
            set {
                this.costTypeField = value;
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
        
        public object DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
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
        
        public object ExtendedCost {
            get {
                return this.extendedCostField;
            }
            set {
                this.extendedCostField = value;
            }
        }
        
        public object InternalPurchaseOrderNumber {
            get {
                return this.internalPurchaseOrderNumberField;
            }
            set {
                this.internalPurchaseOrderNumberField = value;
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
        
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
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
        
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public object StatusLastModifiedBy {
            get {
                return this.statusLastModifiedByField;
            }
            set {
                this.statusLastModifiedByField = value;
            }
        }
        
        public object StatusLastModifiedDate {
            get {
                return this.statusLastModifiedDateField;
            }
            set {
                this.statusLastModifiedDateField = value;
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
        
        public object UnitQuantity {
            get {
                return this.unitQuantityField;
            }
            set {
                this.unitQuantityField = value;
            }
        }
        
        public object InternalCurrencyBillableAmount {
            get {
                return this.internalCurrencyBillableAmountField;
            }
            set {
                this.internalCurrencyBillableAmountField = value;
            }
        }
        
        public object InternalCurrencyUnitPrice {
            get {
                return this.internalCurrencyUnitPriceField;
            }
            set {
                this.internalCurrencyUnitPriceField = value;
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
        
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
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
    }
}
