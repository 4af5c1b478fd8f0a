using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketRmaCredit : Entity {
        
        private object ticketIDField;
        
        private object creditAmountField;
        
        private object internalCurrencyCreditAmountField;
        
        private object creditDetailsField;
        
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        public object CreditAmount {
            get {
                return this.creditAmountField;
            }
            set {
                this.creditAmountField = value;
            }
        }
        
        public object InternalCurrencyCreditAmount {
            get {
                return this.internalCurrencyCreditAmountField;
            }
            set {
                this.internalCurrencyCreditAmountField = value;
            }
        }
        
        public object CreditDetails {
            get {
                return this.creditDetailsField;
            }
            set {
                this.creditDetailsField = value;
            }
        }
    }
}
