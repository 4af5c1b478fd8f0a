namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ActionType : Entity {
        
        private object nameField;
        
        private object viewField;
        
        private object activeField;

        private object systemActionTypeField;

        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
 
        public object View {
            get {
                return this.viewField;
            }
            set {
                this.viewField = value;
            }
        }
 
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        public object SystemActionType {
            get {
                return this.systemActionTypeField;
            }
            set {
                this.systemActionTypeField = value;
            }
        }
    }
}
