namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AccountAlert : Entity {
        
        private object accountIDField;
        
        private object alertTypeIDField;
        
        private object alertTextField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object AlertTypeID {
            get {
                return this.alertTypeIDField;
            }
            set {
                this.alertTypeIDField = value;
            }
        }
        
        public object AlertText {
            get {
                return this.alertTextField;
            }
            set {
                this.alertTextField = value;
            }
        }
    }
}
