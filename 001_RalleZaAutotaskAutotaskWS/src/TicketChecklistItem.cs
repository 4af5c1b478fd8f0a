using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketChecklistItem : Entity {
        
        private object completedField;
        
        private object completedByResourceIDField;
        
        private object completedDateTimeField;
        
        private object importantField;
        
        private object itemNameField;
        
        private object knowledgebaseArticleIDField;
        
        private object positionField;
        
        private object ticketIDField;
        
        public object Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        public object CompletedByResourceID {
            get {
                return this.completedByResourceIDField;
            }
            set {
                this.completedByResourceIDField = value;
            }
        }
        
        public object CompletedDateTime {
            get {
                return this.completedDateTimeField;
            }
            set {
                this.completedDateTimeField = value;
            }
        }
        
        public object Important {
            get {
                return this.importantField;
            }
            set {
                this.importantField = value;
            }
        }
        
        public object ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        public object KnowledgebaseArticleID {
            get {
                return this.knowledgebaseArticleIDField;
            }
            set {
                this.knowledgebaseArticleIDField = value;
            }
        }
        
        public object Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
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
