namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class NotificationHistory : Entity {
        
        private object notificationSentTimeField;
        
        private object templateNameField;
        
        private object notificationHistoryTypeIDField;
        
        private object entityTitleField;
        
        private object entityNumberField;
        
        private bool isDeletedField;
        
        private bool isActiveField;
        
        private bool isTemplateJobField;
        
        private object initiatingResourceIDField;
        
        private object initiatingContactIDField;
        
        private object recipientEmailAddressField;
        
        private object recipientDisplayNameField;
        
        private object accountIDField;
        
        private object quoteIDField;
        
        private object opportunityIDField;
        
        private object projectIDField;
        
        private object taskIDField;
        
        private object ticketIDField;
        
        private object timeEntryIDField;
        
        public object NotificationSentTime {
            get {
                return this.notificationSentTimeField;
            }
            set {
                this.notificationSentTimeField = value;
            }
        }
        
        public object TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        public object NotificationHistoryTypeID {
            get {
                return this.notificationHistoryTypeIDField;
            }
            set {
                this.notificationHistoryTypeIDField = value;
            }
        }
        
        public object EntityTitle {
            get {
                return this.entityTitleField;
            }
            set {
                this.entityTitleField = value;
            }
        }
        
        public object EntityNumber {
            get {
                return this.entityNumberField;
            }
            set {
                this.entityNumberField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public bool IsTemplateJob {
            get {
                return this.isTemplateJobField;
            }
            set {
                this.isTemplateJobField = value;
            }
        }
        
        public object InitiatingResourceID {
            get {
                return this.initiatingResourceIDField;
            }
            set {
                this.initiatingResourceIDField = value;
            }
        }
        
        public object InitiatingContactID {
            get {
                return this.initiatingContactIDField;
            }
            set {
                this.initiatingContactIDField = value;
            }
        }
        
        public object RecipientEmailAddress {
            get {
                return this.recipientEmailAddressField;
            }
            set {
                this.recipientEmailAddressField = value;
            }
        }
        
        public object RecipientDisplayName {
            get {
                return this.recipientDisplayNameField;
            }
            set {
                this.recipientDisplayNameField = value;
            }
        }
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object QuoteID {
            get {
                return this.quoteIDField;
            }
            set {
                this.quoteIDField = value;
            }
        }
        
        public object OpportunityID {
            get {
                return this.opportunityIDField;
            }
            set {
                this.opportunityIDField = value;
            }
        }
        
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        
        public object TimeEntryID {
            get {
                return this.timeEntryIDField;
            }
            set {
                this.timeEntryIDField = value;
            }
        }
    }
}
