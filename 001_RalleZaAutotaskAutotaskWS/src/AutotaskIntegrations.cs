namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false, Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class AutotaskIntegrations : System.Web.Services.Protocols.SoapHeader {
        
        private string partnerIDField;
        
        private string integrationCodeField;
        
        private int impersonateAsResourceIDField;
        
        private bool impersonateAsResourceIDFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string PartnerID {
            get {
                return this.partnerIDField;
            }
            set {
                this.partnerIDField = value;
            }
        }
        
        /// <remarks/>
        public string IntegrationCode {
            get {
                return this.integrationCodeField;
            }
            set {
                this.integrationCodeField = value;
            }
        }
        
        /// <remarks/>
        public int ImpersonateAsResourceID {
            get {
                return this.impersonateAsResourceIDField;
            }
            set {
                this.impersonateAsResourceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImpersonateAsResourceIDSpecified {
            get {
                return this.impersonateAsResourceIDFieldSpecified;
            }
            set {
                this.impersonateAsResourceIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
}
