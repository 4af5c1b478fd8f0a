namespace RalleZa.Autotask.AutotaskWS {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// SOAP client of the PSA web service, with the operations that AutotaskIntegration calls. Url
    /// is set by the caller: first the zone lookup address, then the zone's own address.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ATWSSoap", Namespace="http://autotask.net/ATWS/v1_6/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entity))]
    public partial class ATWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AutotaskIntegrations autotaskIntegrationsValueField;
        
        /// <remarks/>
        public AutotaskIntegrations AutotaskIntegrationsValue {
            get {
                return this.autotaskIntegrationsValueField;
            }
            set {
                this.autotaskIntegrationsValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AutotaskIntegrationsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://autotask.net/ATWS/v1_6/query", RequestNamespace="http://autotask.net/ATWS/v1_6/", ResponseNamespace="http://autotask.net/ATWS/v1_6/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ATWSResponse query(string sXML) {
            object[] results = this.Invoke("query", new object[] {
                        sXML});
            return ((ATWSResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AutotaskIntegrationsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://autotask.net/ATWS/v1_6/create", RequestNamespace="http://autotask.net/ATWS/v1_6/", ResponseNamespace="http://autotask.net/ATWS/v1_6/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ATWSResponse create(Entity[] Entities) {
            object[] results = this.Invoke("create", new object[] {
                        Entities});
            return ((ATWSResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://autotask.net/ATWS/v1_6/getZoneInfo", RequestNamespace="http://autotask.net/ATWS/v1_6/", ResponseNamespace="http://autotask.net/ATWS/v1_6/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ATWSZoneInfo getZoneInfo(string UserName) {
            object[] results = this.Invoke("getZoneInfo", new object[] {
                        UserName});
            return ((ATWSZoneInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AutotaskIntegrationsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://autotask.net/ATWS/v1_6/GetFieldInfo", RequestNamespace="http://autotask.net/ATWS/v1_6/", ResponseNamespace="http://autotask.net/ATWS/v1_6/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Field[] GetFieldInfo(string psObjectType) {
            object[] results = this.Invoke("GetFieldInfo", new object[] {
                        psObjectType});
            return ((Field[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AutotaskIntegrationsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://autotask.net/ATWS/v1_6/getEntityInfo", RequestNamespace="http://autotask.net/ATWS/v1_6/", ResponseNamespace="http://autotask.net/ATWS/v1_6/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityInfo[] getEntityInfo() {
            object[] results = this.Invoke("getEntityInfo", new object[0]);
            return ((EntityInfo[])(results[0]));
        }
    }
}
