namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ContactWebhookField : Entity {

        private object webhookIDField;

        private object fieldIDField;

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

        public object FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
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
