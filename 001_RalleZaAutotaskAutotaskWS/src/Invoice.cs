namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Invoice : Entity {
        
        private object accountIDField;
        
        private object creatorResourceIDField;
        
        private object invoiceDateTimeField;
        
        private object createDateTimeField;
        
        private object invoiceNumberField;
        
        private object commentsField;
        
        private object invoiceTotalField;
        
        private object totalTaxValueField;
        
        private object fromDateField;
        
        private object toDateField;
        
        private object orderNumberField;
        
        private object paymentTermField;
        
        private object webServiceDateField;
        
        private object isVoidedField;
        
        private object voidedDateField;
        
        private object voidedByResourceIDField;
        
        private object paidDateField;
        
        private object taxGroupField;
        
        private object taxRegionNameField;
        
        private object dueDateField;
        
        private object batchIDField;
        
        private object invoiceEditorTemplateIDField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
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
        
        public object InvoiceDateTime {
            get {
                return this.invoiceDateTimeField;
            }
            set {
                this.invoiceDateTimeField = value;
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
        
        public object InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        public object Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        public object InvoiceTotal {
            get {
                return this.invoiceTotalField;
            }
            set {
                this.invoiceTotalField = value;
            }
        }
        
        public object TotalTaxValue {
            get {
                return this.totalTaxValueField;
            }
            set {
                this.totalTaxValueField = value;
            }
        }
        
        public object FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        public object ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        public object OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public object PaymentTerm {
            get {
                return this.paymentTermField;
            }
            set {
                this.paymentTermField = value;
            }
        }
        
        public object WebServiceDate {
            get {
                return this.webServiceDateField;
            }
            set {
                this.webServiceDateField = value;
            }
        }
        
        public object IsVoided {
            get {
                return this.isVoidedField;
            }
            set {
                this.isVoidedField = value;
            }
        }
        
        public object VoidedDate {
            get {
                return this.voidedDateField;
            }
            set {
                this.voidedDateField = value;
            }
        }
        
        public object VoidedByResourceID {
            get {
                return this.voidedByResourceIDField;
            }
            set {
                this.voidedByResourceIDField = value;
            }
        }
        
        public object PaidDate {
            get {
                return this.paidDateField;
            }
            set {
                this.paidDateField = value;
            }
        }
        
        public object TaxGroup {
            get {
                return this.taxGroupField;
            }
            set {
                this.taxGroupField = value;
            }
        }
        
        public object TaxRegionName {
            get {
                return this.taxRegionNameField;
            }
            set {
                this.taxRegionNameField = value;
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
        
        public object BatchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
            }
        }
        
        public object InvoiceEditorTemplateID {
            get {
                return this.invoiceEditorTemplateIDField;
            }
            set {
                this.invoiceEditorTemplateIDField = value;
            }
        }
    }
}
