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
    public class TicketCategoryFieldDefaults : Entity {
        
        private object businessDivisionSubdivisionIDField;
        
        private object descriptionField;
        
        private object estimatedHoursField;
        
        private object issueTypeIDField;
        
        private object purchaseOrderNumberField;

        private object queueIDField;
        
        private object resolutionField;
        
        private object serviceLevelAgreementIDField;
        
        private object sourceIDField;
        
        private object subIssueTypeIDField;
        
        private object ticketCategoryIDField;
        
        private object ticketTypeIDField;
        
        private object titleField;
        
        private object workTypeIDField;
        
        private object statusField;
        
        private object priorityField;
        
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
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
        
        public object EstimatedHours {
            get {
                return this.estimatedHoursField;
            }
            set {
                this.estimatedHoursField = value;
            }
        }
        
        public object IssueTypeID {
            get {
                return this.issueTypeIDField;
            }
            set {
                this.issueTypeIDField = value;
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
        
        public object QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        public object Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        public object ServiceLevelAgreementID {
            get {
                return this.serviceLevelAgreementIDField;
            }
            set {
                this.serviceLevelAgreementIDField = value;
            }
        }
        
        public object SourceID {
            get {
                return this.sourceIDField;
            }
            set {
                this.sourceIDField = value;
            }
        }
        
        public object SubIssueTypeID {
            get {
                return this.subIssueTypeIDField;
            }
            set {
                this.subIssueTypeIDField = value;
            }
        }
        
        public object TicketCategoryID {
            get {
                return this.ticketCategoryIDField;
            }
            set {
                this.ticketCategoryIDField = value;
            }
        }
        
        public object TicketTypeID {
            get {
                return this.ticketTypeIDField;
            }
            set {
                this.ticketTypeIDField = value;
            }
        }
        
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public object WorkTypeID {
            get {
                return this.workTypeIDField;
            }
            set {
                this.workTypeIDField = value;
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
        
        public object Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
    }
}
