using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketChangeRequestApproval : Entity {
        
        private object ticketIDField;
        
        private object resourceIDField;
        
        private object contactIDField;
        
        private object approveRejectDateTimeField;
        
        private object approveRejectNoteField;
        
        private object isApprovedField;
        
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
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
        
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        public object ApproveRejectDateTime {
            get {
                return this.approveRejectDateTimeField;
            }
            set {
                this.approveRejectDateTimeField = value;
            }
        }
        
        public object ApproveRejectNote {
            get {
                return this.approveRejectNoteField;
            }
            set {
                this.approveRejectNoteField = value;
            }
        }
        
        public object IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
    }
}
