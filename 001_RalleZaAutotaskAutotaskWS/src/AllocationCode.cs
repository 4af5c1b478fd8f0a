namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AllocationCode : Entity {
        
        private object generalLedgerCodeField;
        
        private object departmentField;
        
        private object nameField;
        
        private object typeField;
        
        private object useTypeField;

        private object descriptionField;

        private object activeField;

        private object unitCostField;
        
        private object unitPriceField;
        
        private object allocationCodeTypeField;
        
        private object taxableField;
        
        private object externalNumberField;
        
        private object taxCategoryIDField;
        
        private object markupRateField;
        
        private object isExcludedFromNewContractsField;
        
        private object afterHoursWorkTypeField;

        public object GeneralLedgerCode {
            get {
                return this.generalLedgerCodeField;
            }
            set {
                this.generalLedgerCodeField = value;
            }
        }
 
        public object Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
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
 
        public object Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
 
        public object UseType {
            get {
                return this.useTypeField;
            }
            set {
                this.useTypeField = value;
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

        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        public object UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
            }
        }
 
        public object UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public object AllocationCodeType {
            get {
                return this.allocationCodeTypeField;
            }
            set {
                this.allocationCodeTypeField = value;
            }
        }
        public object Taxable {
            get {
                return this.taxableField;
            }
            set {
                this.taxableField = value;
            }
        }
        
        public object ExternalNumber {
            get {
                return this.externalNumberField;
            }
            set {
                this.externalNumberField = value;
            }
        }
        
        public object TaxCategoryID {
            get {
                return this.taxCategoryIDField;
            }
            set {
                this.taxCategoryIDField = value;
            }
        }
 
        public object MarkupRate {
            get {
                return this.markupRateField;
            }
            set {
                this.markupRateField = value;
            }
        }
        
        public object IsExcludedFromNewContracts {
            get {
                return this.isExcludedFromNewContractsField;
            }
            set {
                this.isExcludedFromNewContractsField = value;
            }
        }
        
        public object AfterHoursWorkType {
            get {
                return this.afterHoursWorkTypeField;
            }
            set {
                this.afterHoursWorkTypeField = value;
            }
        }
    }
}
