namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ContactGroupContact : Entity {

        private object contactGroupIDField;

        private object contactIDField;

        public object ContactGroupID {
            get {
                return this.contactGroupIDField;
            }
            set {
                this.contactGroupIDField = value;
            }
        }

        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
    }
}
