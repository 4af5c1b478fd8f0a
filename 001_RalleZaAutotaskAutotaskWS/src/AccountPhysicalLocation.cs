namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AccountPhysicalLocation : Entity {

        private object accountIDField;

        private object nameField;

        private object descriptionField;

        private object address1Field;

        private object address2Field;

        private object cityField;

        private object stateField;

        private object postalCodeField;

        private object countryIDField;

        private object phoneField;

        private object alternatePhone1Field;

        private object alternatePhone2Field;

        private object faxField;

        private object roundtripDistanceField;

        private object activeField;

        private object primaryField;

        private object overrideAccountTaxSettingsField;

        private object isTaxExemptField;

        private object taxRegionIDField;

        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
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

        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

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

        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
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

        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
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

        public object Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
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

        public object Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        public object RoundtripDistance {
            get {
                return this.roundtripDistanceField;
            }
            set {
                this.roundtripDistanceField = value;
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

        public object Primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
            }
        }
        public object OverrideAccountTaxSettings {
            get {
                return this.overrideAccountTaxSettingsField;
            }
            set {
                this.overrideAccountTaxSettingsField = value;
            }
        }
        public object IsTaxExempt {
            get {
                return this.isTaxExemptField;
            }
            set {
                this.isTaxExemptField = value;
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
    }
}
