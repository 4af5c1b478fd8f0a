namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessDivisionSubdivisionResource : Entity {
        
        private object businessDivisionSubdivisionIDField;
        
        private object resourceIDField;
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
    }
}
