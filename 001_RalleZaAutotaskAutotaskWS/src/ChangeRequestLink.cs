namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ChangeRequestLink : Entity {

        private object changeRequestTicketIDField;

        private object problemOrIncidentTicketIDField;

        public object ChangeRequestTicketID {
            get {
                return this.changeRequestTicketIDField;
            }
            set {
                this.changeRequestTicketIDField = value;
            }
        }

        public object ProblemOrIncidentTicketID {
            get {
                return this.problemOrIncidentTicketIDField;
            }
            set {
                this.problemOrIncidentTicketIDField = value;
            }
        }
    }
}
