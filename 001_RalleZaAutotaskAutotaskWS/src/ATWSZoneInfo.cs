namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ATWSZoneInfo {
        
        private string uRLField;
        
        private int errorCodeField;
        
        private string dataBaseTypeField;
        
        private int ciField;
        
        private string webUrlField;
        
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string DataBaseType {
            get {
                return this.dataBaseTypeField;
            }
            set {
                this.dataBaseTypeField = value;
            }
        }
        
        public int CI {
            get {
                return this.ciField;
            }
            set {
                this.ciField = value;
            }
        }
        
        public string WebUrl {
            get {
                return this.webUrlField;
            }
            set {
                this.webUrlField = value;
            }
        }
    }
}
