namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BillingItemApprovalLevel : Entity {
        
        private object timeEntryIDField;
        
        private object approvalResourceIDField;
        
        private object approvalDateTimeField;
        
        private object approvalLevelField;
        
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
        public object ApprovalResourceID {
            get {
                return this.approvalResourceIDField;
            }
            set {
                this.approvalResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalDateTime {
            get {
                return this.approvalDateTimeField;
            }
            set {
                this.approvalDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovalLevel {
            get {
                return this.approvalLevelField;
            }
            set {
                this.approvalLevelField = value;
            }
        }
    }
}
