using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketAdditionalContact : Entity {
        
        private object contactIDField;
        
        private object ticketIDField;
        
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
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
    }
}
