namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AccountWebhookExcludedResource : Entity {

        private object webhookIDField;
        
        private object resourceIDField;
        
        public object WebhookID {
            get {
                return this.webhookIDField;
            }
            set {
                this.webhookIDField = value;
            }
        }
        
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
