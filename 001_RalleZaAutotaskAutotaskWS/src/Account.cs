namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Account : Entity {
        
        private object address1Field;
        
        private object address2Field;
        
        private object alternatePhone1Field;
        
        private object alternatePhone2Field;
        
        private object assetValueField;
        
        private object cityField;
        
        private object competitorIDField;
        
        private object countryField;
        
        private object createDateField;
        
        private object faxField;
        
        private object keyAccountIconField;
        
        private object lastActivityDateField;
        
        private object marketSegmentIDField;
        
        private object accountNameField;
        
        private object accountNumberField;
        
        private object ownerResourceIDField;
        
        private object parentAccountIDField;
        
        private object phoneField;
        
        private object postalCodeField;
        
        private object sICCodeField;
        
        private object stateField;
        
        private object stockMarketField;
        
        private object stockSymbolField;
        
        private object territoryIDField;
        
        private object accountTypeField;
        
        private object webAddressField;
        
        private object activeField;
        
        private object clientPortalActiveField;
        
        private object taskFireActiveField;
        
        private object taxExemptField;
        
        private object taxRegionIDField;
        
        private object taxIDField;
        
        private object additionalAddressInformationField;
        
        private object countryIDField;
        
        private object billToAddressToUseField;
        
        private object billToAttentionField;
        
        private object billToAddress1Field;
        
        private object billToAddress2Field;
        
        private object billToCityField;
        
        private object billToStateField;
        
        private object billToZipCodeField;
        
        private object billToCountryIDField;
        
        private object billToAdditionalAddressInformationField;
        
        private object invoiceMethodField;
        
        private object invoiceNonContractItemsToParentAccountField;
        
        private object quoteTemplateIDField;
        
        private object quoteEmailMessageIDField;
        
        private object invoiceTemplateIDField;
        
        private object invoiceEmailMessageIDField;
        
        private object currencyIDField;
        
        private object billToAccountPhysicalLocationIDField;
        
        private object surveyAccountRatingField;
        
        private object createdByResourceIDField;
        
        private object apiVendorIDField;
        
        private object enabledForComanagedField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object lastTrackedModifiedDateTimeField;
        
        private object purchaseOrderTemplateIDField;

        public object Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }

        public object Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        public object AlternatePhone1 {
            get {
                return this.alternatePhone1Field;
            }
            set {
                this.alternatePhone1Field = value;
            }
        }

        public object AlternatePhone2 {
            get {
                return this.alternatePhone2Field;
            }
            set {
                this.alternatePhone2Field = value;
            }
        }

        public object AssetValue {
            get {
                return this.assetValueField;
            }
            set {
                this.assetValueField = value;
            }
        }
 
        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public object CompetitorID {
            get {
                return this.competitorIDField;
            }
            set {
                this.competitorIDField = value;
            }
        }
 
        public object Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
  
        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
   
        public object Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        public object KeyAccountIcon {
            get {
                return this.keyAccountIconField;
            }
            set {
                this.keyAccountIconField = value;
            }
        }

        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }

        public object MarketSegmentID {
            get {
                return this.marketSegmentIDField;
            }
            set {
                this.marketSegmentIDField = value;
            }
        }

        public object AccountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
            }
        }
        
        public object AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        public object OwnerResourceID {
            get {
                return this.ownerResourceIDField;
            }
            set {
                this.ownerResourceIDField = value;
            }
        }

        public object ParentAccountID {
            get {
                return this.parentAccountIDField;
            }
            set {
                this.parentAccountIDField = value;
            }
        }
 
        public object Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
   
        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        public object SICCode {
            get {
                return this.sICCodeField;
            }
            set {
                this.sICCodeField = value;
            }
        }
  
        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
   
        public object StockMarket {
            get {
                return this.stockMarketField;
            }
            set {
                this.stockMarketField = value;
            }
        }
        
        public object StockSymbol {
            get {
                return this.stockSymbolField;
            }
            set {
                this.stockSymbolField = value;
            }
        }
        
        public object TerritoryID {
            get {
                return this.territoryIDField;
            }
            set {
                this.territoryIDField = value;
            }
        }
        
        public object AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        public object WebAddress {
            get {
                return this.webAddressField;
            }
            set {
                this.webAddressField = value;
            }
        }

        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        public object ClientPortalActive {
            get {
                return this.clientPortalActiveField;
            }
            set {
                this.clientPortalActiveField = value;
            }
        }

        public object TaskFireActive {
            get {
                return this.taskFireActiveField;
            }
            set {
                this.taskFireActiveField = value;
            }
        }

        public object TaxExempt {
            get {
                return this.taxExemptField;
            }
            set {
                this.taxExemptField = value;
            }
        }
 
        public object TaxRegionID {
            get {
                return this.taxRegionIDField;
            }
            set {
                this.taxRegionIDField = value;
            }
        }
 
        public object TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
            }
        }

        public object AdditionalAddressInformation {
            get {
                return this.additionalAddressInformationField;
            }
            set {
                this.additionalAddressInformationField = value;
            }
        }
   
        public object CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }
        
        public object BillToAddressToUse {
            get {
                return this.billToAddressToUseField;
            }
            set {
                this.billToAddressToUseField = value;
            }
        }
        
        public object BillToAttention {
            get {
                return this.billToAttentionField;
            }
            set {
                this.billToAttentionField = value;
            }
        }

        public object BillToAddress1 {
            get {
                return this.billToAddress1Field;
            }
            set {
                this.billToAddress1Field = value;
            }
        }

        public object BillToAddress2 {
            get {
                return this.billToAddress2Field;
            }
            set {
                this.billToAddress2Field = value;
            }
        }
 
        public object BillToCity {
            get {
                return this.billToCityField;
            }
            set {
                this.billToCityField = value;
            }
        }
 
        public object BillToState {
            get {
                return this.billToStateField;
            }
            set {
                this.billToStateField = value;
            }
        }
        
        public object BillToZipCode {
            get {
                return this.billToZipCodeField;
            }
            set {
                this.billToZipCodeField = value;
            }
        }
 
        public object BillToCountryID {
            get {
                return this.billToCountryIDField;
            }
            set {
                this.billToCountryIDField = value;
            }
        }
 
        public object BillToAdditionalAddressInformation {
            get {
                return this.billToAdditionalAddressInformationField;
            }
            set {
                this.billToAdditionalAddressInformationField = value;
            }
        }
 
        public object InvoiceMethod {
            get {
                return this.invoiceMethodField;
            }
            set {
                this.invoiceMethodField = value;
            }
        }
 
        public object InvoiceNonContractItemsToParentAccount {
            get {
                return this.invoiceNonContractItemsToParentAccountField;
            }
            set {
                this.invoiceNonContractItemsToParentAccountField = value;
            }
        }
 
        public object QuoteTemplateID {
            get {
                return this.quoteTemplateIDField;
            }
            set {
                this.quoteTemplateIDField = value;
            }
        }
 
        public object QuoteEmailMessageID {
            get {
                return this.quoteEmailMessageIDField;
            }
            set {
                this.quoteEmailMessageIDField = value;
            }
        }
 
        public object InvoiceTemplateID {
            get {
                return this.invoiceTemplateIDField;
            }
            set {
                this.invoiceTemplateIDField = value;
            }
        }
 
        public object InvoiceEmailMessageID {
            get {
                return this.invoiceEmailMessageIDField;
            }
            set {
                this.invoiceEmailMessageIDField = value;
            }
        }
 
        public object CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
            }
        }
 
        public object BillToAccountPhysicalLocationID {
            get {
                return this.billToAccountPhysicalLocationIDField;
            }
            set {
                this.billToAccountPhysicalLocationIDField = value;
            }
        }
 
        public object SurveyAccountRating {
            get {
                return this.surveyAccountRatingField;
            }
            set {
                this.surveyAccountRatingField = value;
            }
        }
 
        public object CreatedByResourceID {
            get {
                return this.createdByResourceIDField;
            }
            set {
                this.createdByResourceIDField = value;
            }
        }
 
        public object ApiVendorID {
            get {
                return this.apiVendorIDField;
            }
            set {
                this.apiVendorIDField = value;
            }
        }
 
        public object EnabledForComanaged {
            get {
                return this.enabledForComanagedField;
            }
            set {
                this.enabledForComanagedField = value;
            }
        }

        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
 
        public object LastTrackedModifiedDateTime {
            get {
                return this.lastTrackedModifiedDateTimeField;
            }
            set {
                this.lastTrackedModifiedDateTimeField = value;
            }
        }
        
        public object PurchaseOrderTemplateID {
            get {
                return this.purchaseOrderTemplateIDField;
            }
            set {
                this.purchaseOrderTemplateIDField = value;
            }
        }
    }
}
