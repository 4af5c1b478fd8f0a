namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Holiday : Entity {
        
        private object holidayNameField;
        
        private object holidayDateField;
        
        private object holidaySetIDField;
        
        /// <remarks/>
        public object HolidayName {
            get {
                return this.holidayNameField;
            }
            set {
                this.holidayNameField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayDate {
            get {
                return this.holidayDateField;
            }
            set {
                this.holidayDateField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetID {
            get {
                return this.holidaySetIDField;
            }
            set {
                this.holidaySetIDField = value;
            }
        }
    }
}
