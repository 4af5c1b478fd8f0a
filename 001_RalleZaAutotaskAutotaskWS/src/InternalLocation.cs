namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class InternalLocation : Entity {
        
        private object nameField;
        
        private object address1Field;
        
        private object address2Field;
        
        private object cityField;
        
        private object stateField;
        
        private object postalCodeField;
        
        private object countryField;
        
        private object additionalAddressInfoField;
        
        private object timeZoneField;
        
        private object holidaySetIdField;
        
        private object isDefaultField;
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public object Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public object AdditionalAddressInfo {
            get {
                return this.additionalAddressInfoField;
            }
            set {
                this.additionalAddressInfoField = value;
            }
        }
        
        public object TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        public object HolidaySetId {
            get {
                return this.holidaySetIdField;
            }
            set {
                this.holidaySetIdField = value;
            }
        }
        
        public object IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
    }
}
