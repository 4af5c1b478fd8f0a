namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class HolidaySet : Entity {
        
        private object holidaySetNameField;
        
        private object holidaySetDescriptionField;
        
        /// <remarks/>
        public object HolidaySetName {
            get {
                return this.holidaySetNameField;
            }
            set {
                this.holidaySetNameField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetDescription {
            get {
                return this.holidaySetDescriptionField;
            }
            set {
                this.holidaySetDescriptionField = value;
            }
        }
    }
}
