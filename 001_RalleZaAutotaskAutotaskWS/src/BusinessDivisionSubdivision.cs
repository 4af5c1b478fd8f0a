namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessDivisionSubdivision : Entity {
        
        private object businessDivisionIDField;
        
        private object businessSubdivisionIDField;
        
        private object activeField;
        
        /// <remarks/>
        public object BusinessDivisionID {
            get {
                return this.businessDivisionIDField;
            }
            set {
                this.businessDivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessSubdivisionID {
            get {
                return this.businessSubdivisionIDField;
            }
            set {
                this.businessSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
}
