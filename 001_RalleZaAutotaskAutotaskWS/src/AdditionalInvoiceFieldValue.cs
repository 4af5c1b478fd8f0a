namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AdditionalInvoiceFieldValue : Entity {
        
        private object additionalInvoiceFieldIDField;

        private object invoiceBatchIDField;

        private object fieldValueField;
        
        public object AdditionalInvoiceFieldID {
            get {
                return this.additionalInvoiceFieldIDField;
            }
            set {
                this.additionalInvoiceFieldIDField = value;
            }
        }

        public object InvoiceBatchID {
            get {
                return this.invoiceBatchIDField;
            }
            set {
                this.invoiceBatchIDField = value;
            }
        }
        
        public object FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }
}
