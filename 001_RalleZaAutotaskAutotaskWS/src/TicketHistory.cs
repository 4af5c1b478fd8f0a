using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketHistory : Entity {
        
        private object ticketIDField;
        
        private object actionField;
        
        private object detailField;
        
        private object resourceIDField;
        
        private object dateField;
        
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        public object Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        public object Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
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
        
        public object Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
}
