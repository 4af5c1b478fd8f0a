namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ExpenseReport : Entity {
        
        private object nameField;
        
        private object statusField;
        
        private object submitField;
        
        private object submitDateField;
        
        private object submitterIDField;
        
        private object approverIDField;
        
        private object weekEndingField;
        
        private object expenseTotalField;
        
        private object cashAdvanceAmountField;
        
        private object rejectionReasonField;
        
        private object amountDueField;
        
        private object departmentNumberField;
        
        private object quickBooksReferenceNumberField;
        
        private object approvedDateField;

        private object reimbursementCurrencyIDField;
        
        private object reimbursementCurrencyCashAdvanceAmountField;
        
        private object reimbursementCurrencyAmountDueField;

        private object businessDivisionSubdivisionIDField;
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object Submit {
            get {
                return this.submitField;
            }
            set {
                this.submitField = value;
            }
        }
        
        /// <remarks/>
        public object SubmitDate {
            get {
                return this.submitDateField;
            }
            set {
                this.submitDateField = value;
            }
        }
        
        /// <remarks/>
        public object SubmitterID {
            get {
                return this.submitterIDField;
            }
            set {
                this.submitterIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApproverID {
            get {
                return this.approverIDField;
            }
            set {
                this.approverIDField = value;
            }
        }
        
        /// <remarks/>
        public object WeekEnding {
            get {
                return this.weekEndingField;
            }
            set {
                this.weekEndingField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseTotal {
            get {
                return this.expenseTotalField;
            }
            set {
                this.expenseTotalField = value;
            }
        }
        
        /// <remarks/>
        public object CashAdvanceAmount {
            get {
                return this.cashAdvanceAmountField;
            }
            set {
                this.cashAdvanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public object RejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
        
        /// <remarks/>
        public object AmountDue {
            get {
                return this.amountDueField;
            }
            set {
                this.amountDueField = value;
            }
        }
        
        /// <remarks/>
        public object DepartmentNumber {
            get {
                return this.departmentNumberField;
            }
            set {
                this.departmentNumberField = value;
            }
        }
        
        /// <remarks/>
        public object QuickBooksReferenceNumber {
            get {
                return this.quickBooksReferenceNumberField;
            }
            set {
                this.quickBooksReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public object ApprovedDate {
            get {
                return this.approvedDateField;
            }
            set {
                this.approvedDateField = value;
            }
        }

        /// <remarks/>
        public object ReimbursementCurrencyID {
            get {
                return this.reimbursementCurrencyIDField;
            }
            set {
                this.reimbursementCurrencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyCashAdvanceAmount {
            get {
                return this.reimbursementCurrencyCashAdvanceAmountField;
            }
            set {
                this.reimbursementCurrencyCashAdvanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyAmountDue {
            get {
                return this.reimbursementCurrencyAmountDueField;
            }
            set {
                this.reimbursementCurrencyAmountDueField = value;
            }
        }

        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
    }
}
