namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ChecklistLibraryChecklistItem : Entity {

        private object itemNameField;

        private object importantField;

        private object knowledgebaseArticleIDField;

        private object positionField;

        private object checklistLibraryIDField;

        public object ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }

        public object Important {
            get {
                return this.importantField;
            }
            set {
                this.importantField = value;
            }
        }

        public object KnowledgebaseArticleID {
            get {
                return this.knowledgebaseArticleIDField;
            }
            set {
                this.knowledgebaseArticleIDField = value;
            }
        }

        public object Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }

        public object ChecklistLibraryID {
            get {
                return this.checklistLibraryIDField;
            }
            set {
                this.checklistLibraryIDField = value;
            }
        }
    }
}
