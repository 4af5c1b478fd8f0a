namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class AttachmentInfo : Entity {
        
        private object parentIDField;
        
        private object parentTypeField;
        
        private object typeField;
        
        private object titleField;
        
        private object fullPathField;
        
        private object attachDateField;
        
        private object fileSizeField;
        
        private object attachedByResourceIDField;
        
        private object attachedByContactIDField;
        
        private object publishField;
        
        private object contentTypeField;
        
        private object opportunityIDField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object creatorTypeField;
        
        private object accountIDField;
        
        private object taskIDField;
        
        private object ticketIDField;
        
        private object projectIDField;
        
        private object resourceIDField;
        
        private object expenseReportIDField;
        
        private object installedProductIDField;
        
        private object salesOrderIDField;
        
        private object timeEntryIDField;
        
        private object parentAttachmentIDField;
        
        private object accountNoteIDField;
        
        private object contractNoteIDField;
        
        private object projectNoteIDField;
        
        private object taskNoteIDField;
        
        private object ticketNoteIDField;
        
        private object installedProductNoteIDField;
        
        private object documentIDField;
        
        private object articleIDField;
        
        private object contractIDField;
        
        /// <remarks/>
        public object ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }
        
        /// <remarks/>
        public object ParentType {
            get {
                return this.parentTypeField;
            }
            set {
                this.parentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public object FullPath {
            get {
                return this.fullPathField;
            }
            set {
                this.fullPathField = value;
            }
        }
        
        /// <remarks/>
        public object AttachDate {
            get {
                return this.attachDateField;
            }
            set {
                this.attachDateField = value;
            }
        }
        
        /// <remarks/>
        public object FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        /// <remarks/>
        public object AttachedByResourceID {
            get {
                return this.attachedByResourceIDField;
            }
            set {
                this.attachedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object AttachedByContactID {
            get {
                return this.attachedByContactIDField;
            }
            set {
                this.attachedByContactIDField = value;
            }
        }
        
        /// <remarks/>
        public object Publish {
            get {
                return this.publishField;
            }
            set {
                this.publishField = value;
            }
        }
        
        /// <remarks/>
        public object ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object OpportunityID {
            get {
                return this.opportunityIDField;
            }
            set {
                this.opportunityIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorType {
            get {
                return this.creatorTypeField;
            }
            set {
                this.creatorTypeField = value;
            }
        }
        
        /// <remarks/>
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseReportID {
            get {
                return this.expenseReportIDField;
            }
            set {
                this.expenseReportIDField = value;
            }
        }
        
        /// <remarks/>
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        /// <remarks/>
        public object SalesOrderID {
            get {
                return this.salesOrderIDField;
            }
            set {
                this.salesOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public object TimeEntryID {
            get {
                return this.timeEntryIDField;
            }
            set {
                this.timeEntryIDField = value;
            }
        }
        
        /// <remarks/>
        public object ParentAttachmentID {
            get {
                return this.parentAttachmentIDField;
            }
            set {
                this.parentAttachmentIDField = value;
            }
        }
        
        /// <remarks/>
        public object AccountNoteID {
            get {
                return this.accountNoteIDField;
            }
            set {
                this.accountNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractNoteID {
            get {
                return this.contractNoteIDField;
            }
            set {
                this.contractNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectNoteID {
            get {
                return this.projectNoteIDField;
            }
            set {
                this.projectNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaskNoteID {
            get {
                return this.taskNoteIDField;
            }
            set {
                this.taskNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object TicketNoteID {
            get {
                return this.ticketNoteIDField;
            }
            set {
                this.ticketNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object InstalledProductNoteID {
            get {
                return this.installedProductNoteIDField;
            }
            set {
                this.installedProductNoteIDField = value;
            }
        }
        
        /// <remarks/>
        public object DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        /// <remarks/>
        public object ArticleID {
            get {
                return this.articleIDField;
            }
            set {
                this.articleIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
    }
}
