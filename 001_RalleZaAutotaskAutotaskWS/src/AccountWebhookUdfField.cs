namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AccountWebhookUdfField : Entity {
        
        private object webhookIDField;
        
        private object udfFieldIDField;
        
        private object isSubscribedFieldField;
        
        private object isDisplayAlwaysFieldField;

        public object WebhookID {
            get {
                return this.webhookIDField;
            }
            set {
                this.webhookIDField = value;
            }
        }
 
        public object UdfFieldID {
            get {
                return this.udfFieldIDField;
            }
            set {
                this.udfFieldIDField = value;
            }
        }
 
        public object IsSubscribedField {
            get {
                return this.isSubscribedFieldField;
            }
            set {
                this.isSubscribedFieldField = value;
            }
        }
 
        public object IsDisplayAlwaysField {
            get {
                return this.isDisplayAlwaysFieldField;
            }
            set {
                this.isDisplayAlwaysFieldField = value;
            }
        }
    }
}
