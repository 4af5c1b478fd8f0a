namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ExpenseItem : Entity {
        
        private object expenseReportIDField;
        
        private object descriptionField;
        
        private object expenseDateField;
        
        private object expenseCategoryField;
        
        private object gLCodeField;
        
        private object workTypeField;
        
        private object expenseAmountField;
        
        private object paymentTypeField;
        
        private object reimbursableField;
        
        private object haveReceiptField;
        
        private object billableToAccountField;
        
        private object accountIDField;
        
        private object projectIDField;
        
        private object taskIDField;
        
        private object ticketIDField;
        
        private object entertainmentLocationField;
        
        private object milesField;
        
        private object originField;
        
        private object destinationField;
        
        private object rejectedField;

        private object purchaseOrderNumberField;

        private object odometerStartField;
        
        private object odometerEndField;

        private object expenseCurrencyIDField;
        
        private object receiptAmountField;
        
        private object reimbursementAmountField;
        
        private object reimbursementCurrencyReimbursementAmountField;
        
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
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseDate {
            get {
                return this.expenseDateField;
            }
            set {
                this.expenseDateField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseCategory {
            get {
                return this.expenseCategoryField;
            }
            set {
                this.expenseCategoryField = value;
            }
        }
        
        /// <remarks/>
        public object GLCode {
            get {
                return this.gLCodeField;
            }
            set {
                this.gLCodeField = value;
            }
        }
        
        /// <remarks/>
        public object WorkType {
            get {
                return this.workTypeField;
            }
            set {
                this.workTypeField = value;
            }
        }
        
        /// <remarks/>
        public object ExpenseAmount {
            get {
                return this.expenseAmountField;
            }
            set {
                this.expenseAmountField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Reimbursable {
            get {
                return this.reimbursableField;
            }
            set {
                this.reimbursableField = value;
            }
        }
        
        /// <remarks/>
        public object HaveReceipt {
            get {
                return this.haveReceiptField;
            }
            set {
                this.haveReceiptField = value;
            }
        }
        
        /// <remarks/>
        public object BillableToAccount {
            get {
                return this.billableToAccountField;
            }
            set {
                this.billableToAccountField = value;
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
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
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
        public object EntertainmentLocation {
            get {
                return this.entertainmentLocationField;
            }
            set {
                this.entertainmentLocationField = value;
            }
        }
        
        /// <remarks/>
        public object Miles {
            get {
                return this.milesField;
            }
            set {
                this.milesField = value;
            }
        }
        
        /// <remarks/>
        public object Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        public object Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        public object Rejected {
            get {
                return this.rejectedField;
            }
            set {
                this.rejectedField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }

        /// <remarks/>
        public object OdometerStart {
            get {
                return this.odometerStartField;
            }
            set {
                this.odometerStartField = value;
            }
        }
        
        /// <remarks/>
        public object OdometerEnd {
            get {
                return this.odometerEndField;
            }
            set {
                this.odometerEndField = value;
            }
        }

        /// <remarks/>
        public object ExpenseCurrencyID {
            get {
                return this.expenseCurrencyIDField;
            }
            set {
                this.expenseCurrencyIDField = value;
            }
        }
        
        /// <remarks/>
        public object ReceiptAmount {
            get {
                return this.receiptAmountField;
            }
            set {
                this.receiptAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementAmount {
            get {
                return this.reimbursementAmountField;
            }
            set {
                this.reimbursementAmountField = value;
            }
        }
        
        /// <remarks/>
        public object ReimbursementCurrencyReimbursementAmount {
            get {
                return this.reimbursementCurrencyReimbursementAmountField;
            }
            set {
                this.reimbursementCurrencyReimbursementAmountField = value;
            }
        }
    }
}
