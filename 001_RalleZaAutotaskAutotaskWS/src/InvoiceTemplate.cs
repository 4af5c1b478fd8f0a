namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class InvoiceTemplate : Entity {
        
        private object displayTaxCategoryField;
        
        private object displayTaxCategorySuperscriptsField;
        
        private object displaySeparateLineItemForEachTaxField;
        
        private object groupByField;
        
        private object itemizeItemsInEachGroupField;
        
        private object sortByField;
        
        private object itemizeServicesAndBundlesField;
        
        private object displayZeroAmountRecurringServicesAndBundlesField;
        
        private object displayRecurringServiceContractLaborField;
        
        private object displayFixedPriceContractLaborField;
        
        private object rateCostExpressionField;
        
        private object coveredByRecurringServiceFixedPricePerTicketContractLabelField;
        
        private object coveredByBlockRetainerContractLabelField;
        
        private object nonBillableLaborLabelField;
        
        private object pageLayoutField;
        
        private object paymentTermsField;
        
        private object pageNumberFormatField;
        
        private object dateFormatField;
        
        private object numberFormatField;
        
        private object timeFormatField;
        
        private object nameField;
        
        private object showGridHeaderField;
        
        private object showVerticalGridLinesField;
        
        private object currencyPositiveFormatField;
        
        private object currencyNegativeFormatField;
        
        public object DisplayTaxCategory {
            get {
                return this.displayTaxCategoryField;
            }
            set {
                this.displayTaxCategoryField = value;
            }
        }
        
        public object DisplayTaxCategorySuperscripts {
            get {
                return this.displayTaxCategorySuperscriptsField;
            }
            set {
                this.displayTaxCategorySuperscriptsField = value;
            }
        }
        
        public object DisplaySeparateLineItemForEachTax {
            get {
                return this.displaySeparateLineItemForEachTaxField;
            }
            set {
                this.displaySeparateLineItemForEachTaxField = value;
            }
        }
        
        public object GroupBy {
            get {
                return this.groupByField;
            }
            set {
                this.groupByField = value;
            }
        }
        
        public object ItemizeItemsInEachGroup {
            get {
                return this.itemizeItemsInEachGroupField;
            }
            set {
                this.itemizeItemsInEachGroupField = value;
            }
        }
        
        public object SortBy {
            get {
                return this.sortByField;
            }
            set {
                this.sortByField = value;
            }
        }
        
        public object ItemizeServicesAndBundles {
            get {
                return this.itemizeServicesAndBundlesField;
            }
            set {
                this.itemizeServicesAndBundlesField = value;
            }
        }
        
        public object DisplayZeroAmountRecurringServicesAndBundles {
            get {
                return this.displayZeroAmountRecurringServicesAndBundlesField;
            }
            set {
                this.displayZeroAmountRecurringServicesAndBundlesField = value;
            }
        }
        
        public object DisplayRecurringServiceContractLabor {
            get {
                return this.displayRecurringServiceContractLaborField;
            }
            set {
                this.displayRecurringServiceContractLaborField = value;
            }
        }
        
        public object DisplayFixedPriceContractLabor {
            get {
                return this.displayFixedPriceContractLaborField;
            }
            set {
                this.displayFixedPriceContractLaborField = value;
            }
        }
        
        public object RateCostExpression {
            get {
                return this.rateCostExpressionField;
            }
            set {
                this.rateCostExpressionField = value;
            }
        }
        
        public object CoveredByRecurringServiceFixedPricePerTicketContractLabel {
            get {
                return this.coveredByRecurringServiceFixedPricePerTicketContractLabelField;
            }
            set {
                this.coveredByRecurringServiceFixedPricePerTicketContractLabelField = value;
            }
        }
        
        public object CoveredByBlockRetainerContractLabel {
            get {
                return this.coveredByBlockRetainerContractLabelField;
            }
            set {
                this.coveredByBlockRetainerContractLabelField = value;
            }
        }
        
        public object NonBillableLaborLabel {
            get {
                return this.nonBillableLaborLabelField;
            }
            set {
                this.nonBillableLaborLabelField = value;
            }
        }
        
        public object PageLayout {
            get {
                return this.pageLayoutField;
            }
            set {
                this.pageLayoutField = value;
            }
        }
        
        public object PaymentTerms {
            get {
                return this.paymentTermsField;
            }
            set {
                this.paymentTermsField = value;
            }
        }
        
        public object PageNumberFormat {
            get {
                return this.pageNumberFormatField;
            }
            set {
                this.pageNumberFormatField = value;
            }
        }
        
        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }
        
        public object TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                this.timeFormatField = value;
            }
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object ShowGridHeader {
            get {
                return this.showGridHeaderField;
            }
            set {
                this.showGridHeaderField = value;
            }
        }
        
        public object ShowVerticalGridLines {
            get {
                return this.showVerticalGridLinesField;
            }
            set {
                this.showVerticalGridLinesField = value;
            }
        }
        
        public object CurrencyPositiveFormat {
            get {
                return this.currencyPositiveFormatField;
            }
            set {
                this.currencyPositiveFormatField = value;
            }
        }
        
        public object CurrencyNegativeFormat {
            get {
                return this.currencyNegativeFormatField;
            }
            set {
                this.currencyNegativeFormatField = value;
            }
        }
    }
}
